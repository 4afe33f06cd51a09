/*
 * Special-relay device whose byte 12 is partly computed on every read: bits 2 and 3 follow the
 * simulated PLC's Clock2 and Clock3 states, and bit 1 follows Clock1. Other bytes come back as
 * stored.
 */
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SpecialRelay : Device
    {
        private SimPLC simulatorPLC;
        public SpecialRelay(EnumOperandTypes operandType, int numberOfPoints, SimPLC simulatorPLC)
            : base(operandType, numberOfPoints)
        {
            this.simulatorPLC = simulatorPLC;
        }

        public override byte GetData(int byteAddress)
        {
            byte byReturnValue = base.GetData(byteAddress);
            switch (byteAddress)
            {
                case 12:
                    // When bit 0x02 of stored byte 0 is set, bit 1 of byte 12 is forced to 0
                    // instead of following Clock1.
                    if ((base.GetData(0) & 0x02) != 0)
                    {
                        byReturnValue = ChangeBitData(byReturnValue, 1, false);
                        
                    }
                    else
                    {
                        byReturnValue = ChangeBitData(byReturnValue, 1, simulatorPLC.GetClockState(EnumClock.Clock1));
                    }
                    
                    byReturnValue = ChangeBitData(byReturnValue, 2, simulatorPLC.GetClockState(EnumClock.Clock2));
                    byReturnValue = ChangeBitData(byReturnValue, 3, simulatorPLC.GetClockState(EnumClock.Clock3));
                    break;
            }
            return byReturnValue;
        }
    }
}
