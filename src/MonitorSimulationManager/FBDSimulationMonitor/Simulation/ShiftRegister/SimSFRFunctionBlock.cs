using FBCommonInterfaces;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.ShiftRegister
{
    /// <summary>
    /// Shift register block: each rising edge of the pulse input (input 2) moves the bits of its
    /// shift register devices (the block's device and the following ones) up by one and takes
    /// the data input (input 1) into the first; the reset input (input 3, when present) clears
    /// them all. Shift register terminal blocks read the bits.
    /// </summary>
    public class SimSFRFunctionBlock : InstructionImpl
    {
        /// <summary>
        /// Starts on, so that a pulse input already on at start is not taken as a rising edge.
        /// </summary>
        bool prevPulse = true;

        public SimSFRFunctionBlock(Parameter parameter, IFunctionBlock block) : base(parameter)
        {
            functionBlock = block;
        }

        public override void Execute(SimPLC simPLC)
        {
            if (simPLC.ReadOneBitOperand(EnumOperandTypes.InternalRelay, 8120))
            { prevPulse = true; }
            bool data = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0], false);
            bool pulse = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[1], false);
            bool reset = functionBlock.InputConnectors.Length > 2 && GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[2], false);
            string firstBit = functionBlock.GetDeviceAddress();
            int length = functionBlock.GetConsecutiveDeviceAddressCount();

            if (reset)
            {
                for (int i = 0; i < length; i++)
                {
                    SetOneBitValue(new MonitorOperand(GlobalFunctions.IncrementOperand(firstBit, (uint)i)), false, simPLC);
                }
            }
            else if (pulse && !prevPulse)
            {
                for (int i = length - 1; i > 0; i--)
                {
                    bool lower = GetOneBitValue(new MonitorOperand(GlobalFunctions.IncrementOperand(firstBit, (uint)(i - 1))), simPLC);
                    SetOneBitValue(new MonitorOperand(GlobalFunctions.IncrementOperand(firstBit, (uint)i)), lower, simPLC);
                }
                SetOneBitValue(new MonitorOperand(firstBit), data, simPLC);
            }
            prevPulse = pulse;
        }
    }
}
