/*
 * Simulates the DI/EI instructions. When the calc register top is true and no interrupt program is
 * running, it reads a 16-bit mask operand. For each interrupt whose mask bit is set, it enables or
 * disables that interrupt input, or the timer interrupt, depending on the coil type. Coil types
 * other than enable or disable do nothing. The available interrupts come from the PLC-type
 * dependent dictionary. Non-timer entries map to mask bits through line numbers, and the timer
 * maps to bit 0x10.
 */
using System.Collections.Generic;
using WindLDR.DataClasses;
using WindLDR.Globals.Enums;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.PLCTypeDependentFunctionalities;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimEnableDisableInterrupt : InstructionImpl
    {
        public SimEnableDisableInterrupt()
        { 
        }
        public SimEnableDisableInterrupt(Parameter parameter)
            : base(parameter)
        {
        }

        public override void Execute(SimPLC simulatorPLC)
        {
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }
            
            if (simulatorPLC.IsOperatingInterruptProg())
            {
                // Ignore DI/EI command in interrupt program
                simulatorPLC.UserProgramExecutionEror(18);
                // Besides reporting error 18, this forces the calc register top to false.
                simulatorPLC.GetCalcRegister().AND(false); // Calc Register operation
                return;
            }
            MonitorOperand parameter = m_Parameter.GetOperand(0);
            ushort interruptMask = Get16BitValue(parameter, EnumDataTypes.Integer, simulatorPLC, EnumOperandTypes.IndirectValue);
            int interruptNoOrCommandType = m_Parameter.CoilType;

            if (interruptNoOrCommandType == (int)OnlineOfflineOperationsConstants.EnableInterrupt || interruptNoOrCommandType == (int)OnlineOfflineOperationsConstants.DisableInterrupt)
            {
                Dictionary<EnumInterruptItemsForDIEI, System.Tuple<string, string, string>> supportedInterrupts = PLCTypeDependentFunctionality.Instance.GetPropertiesForSupportedInterruptItemsForDIEI();
                // ptr hands out default line numbers 1, 2, 3 and so on, in the dictionary's key
                // order, skipping the timer. Item1 overrides the default when it parses as an
                // unsigned integer.
                uint ptr = 1;
                foreach (EnumInterruptItemsForDIEI interrupt in supportedInterrupts.Keys)
                {
                    if (interrupt == EnumInterruptItemsForDIEI.Timer) { continue; } // Timer is handled separately below
                    uint lineNo = ptr++;
                    uint parsedLineNo;
                    if (!string.IsNullOrEmpty(supportedInterrupts[interrupt].Item1) && uint.TryParse(supportedInterrupts[interrupt].Item1, out parsedLineNo))
                    {
                        lineNo = parsedLineNo;
                    }
                    uint[] pow2 = { 1, 2, 4, 8, 32, 64 };
                    // lineNo is unsigned, so a parsed line number of 0 wraps lineNo - 1 to the
                    // maximum value. That fails the bounds test and the entry is skipped, as are
                    // line numbers above 6.
                    if ((lineNo - 1 < pow2.Length) && (interruptMask & pow2[(int)lineNo - 1]) != 0)
                    {
                        if (m_Parameter.CoilType == (int)OnlineOfflineOperationsConstants.EnableInterrupt)
                        {
                            simulatorPLC.EnableInterruptInput((int)lineNo - 1);
                        }
                        else
                        {
                            simulatorPLC.DisableInterruptInput((int)lineNo - 1);
                        }
                    }
                }
                if (supportedInterrupts.ContainsKey(EnumInterruptItemsForDIEI.Timer) && ((interruptMask & 0x10) > 0))
                {
                    if (m_Parameter.CoilType == (int)OnlineOfflineOperationsConstants.EnableInterrupt)
                    {
                        simulatorPLC.EnableTimerInterrupt();
                    }
                    else
                    {
                        simulatorPLC.DisableTimerInterrupt();
                    }
                }
            }
        }
    }
}
