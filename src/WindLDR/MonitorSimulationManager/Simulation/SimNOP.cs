/*
 * Simulates a no-operation instruction: Execute ignores the rung state and the operands and only
 * resets the simulated PLC's watchdog timer.
 */
using System.Windows.Forms;

using WindLDR.DataClasses.Online;

namespace WindLDR.MonitorSimulationManager.Simulation
{
	class SimNOP : InstructionImpl
	{
		private const int MAX_NEST_FC3A = 10;
		private const int MAX_NEST_FC4A = 4;

		public SimNOP()
		{

		}
		public SimNOP(Parameter a_Parameter)
			: base(a_Parameter)
		{
		}

		public override void Execute(SimPLC a_SimPLC)
		{
			a_SimPLC.ResetWatchDogTimer();
		}
	}
}
