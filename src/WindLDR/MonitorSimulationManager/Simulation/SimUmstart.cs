using WindLDR.DataClasses.Online;
using WindLDR.CommonInterfaces.LadderCompiler;

namespace WindLDR.MonitorSimulationManager.Simulation
{
	/// <summary>
	/// Begins a block ended by SimUmend. Execute clears temporary devices each time the block
	/// starts.
	/// </summary>
	class SimUmstart : InstructionImpl
	{
		IMnemonicList mnemonicList;

		public SimUmstart(IMnemonicList mnemonics)
		{
			this.mnemonicList = mnemonics;
		}

		public override void Execute(SimPLC simulatorPLC)
		{
			simulatorPLC.ClearTemporaryDevice();
		}

		/// <summary>
		/// When the rung is off, the index moves past every entry, null or not, up to the next
		/// SimUmend, so the block is skipped. The + 1 moves on to the following instruction.
		/// </summary>
		public override int GetNextMnemonicAddress(SimPLC a_SimPLC, int index)
		{
			int returnIndex = index;
			if (!a_SimPLC.GetCalcRegister().Top())
			{
				for (int i = index; i < a_SimPLC.GetInstructionImplCount(); i++)
				{
					InstructionImpl instImpl = a_SimPLC.GetInstructionImpl(i);
					if (instImpl != null)
					{
						if (instImpl is SimUmend)
						{
							break;
						}
					}
					returnIndex = returnIndex + 1;
				}
			}
			return returnIndex + 1;
		}
	}
}
