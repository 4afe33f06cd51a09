/*
 * Marks the end of a block: Execute does nothing, and the skip scan in SimUmstart stops at the
 * first instance.
 */
using WindLDR.DataClasses.Online;
using WindLDR.CommonInterfaces.LadderCompiler;

namespace WindLDR.MonitorSimulationManager.Simulation
{
	class SimUmend : InstructionImpl
	{
		IMnemonicList mnemonicList;
		public SimUmend(IMnemonicList mnemonics)
		{
			this.mnemonicList = mnemonics;
		}

		public override void Execute(SimPLC simulatorPLC)
		{
		
		}
	}
}
