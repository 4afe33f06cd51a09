/*
 * Simulates an alternate output. Each rising edge of input 0 inverts the block's current output
 * bit, and inputs 1 and 2 then act as set and reset, taking precedence over the toggle within the
 * same scan. The previous input and output are kept between scans so that edges can be seen and
 * the output is held when nothing changes.
 */
using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks;
using WindLDR.DataClasses.Online;
using WindLDR.MonitorSimulationManager.Simulation;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.ConvertData
{
    public class SimALTFunctionBlock : InstructionImpl
    {
        bool prevInput = false;
        bool prevOutput = false;
        public SimALTFunctionBlock(Parameter parameter, IFunctionBlock block) : base(parameter)
        {
            functionBlock = block;
        }

        public override void Execute(SimPLC simPLC)
        {
            // While internal relay 8120 is on, the remembered input is cleared, so an input that
            // is already on counts as a rising edge.
            if (simPLC.ReadOneBitOperand(WindLDR.Globals.Enums.EnumOperandTypes.InternalRelay, 8120))
            {
                prevInput = false;
            }

            bool input = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0], false);
            bool setState = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[1], false);
            bool resetState = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[2], false);
            bool outState = prevOutput;
            if (input && (prevInput == false))
            {
                bool outPrevState = GetOneBitValue(new MonitorOperand(functionBlock.GetDeviceAddress()), simPLC);      // Read actual PLC state
                // The bit is read from the PLC at the block's device address rather than taken
                // from prevOutput. With an inverted output connector, the read value is copied
                // instead of negated.
                outState = (functionBlock.OutputConnectors[0].IsInverted) ? outPrevState : !outPrevState;
            }
            if (setState && !resetState)
            {
                outState = true;
            }
            else if (!setState && resetState)
            {
                outState = false;
            }
            else if (setState && resetState)
            {
                // With both inputs on, OperationMode 0 gives reset priority and any other mode
                // gives set priority.
                if (((AlternateSwitch)functionBlock).OperationMode == 0) // Override - RST overrides SET
                {
                    outState = false;
                }
                else
                {
                    outState = true;
                }
            }
            SetOneBitValue(outState, simPLC, functionBlock);

            prevInput = input;
            prevOutput = outState;
        }
    }
}
