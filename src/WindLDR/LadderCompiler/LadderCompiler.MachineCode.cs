using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.PLCs;
using IProgramEditor = CommonInterfaces.IProgramEditor;

namespace WindLDR.LadderCompiler
{
	public partial class LadderCompiler : ILadderCompiler
	{
		/// <summary>
		/// Gives every mnemonic of every program its machine code through the PLC's instruction
		/// information, numbers the rungs by step and byte address in program order, and stores the
		/// total size of the code as the program size. A mnemonic the PLC has no machine code for is
		/// left with the bytes the PLC gives it (none when it has no information about it).
		/// </summary>
		private void AssignMachineCode(string programName, int programID)
		{
			PLC plc = (PLC)ladderProgram.GetPlc();
			programSize = 0;
			// SOTU/SOTD are numbered from 0 in program order at each conversion (as an uploaded program is).
			plc.NextSotNumber = 0;
			int stepAddress = 0;
			foreach (IProgram program in ladderProgram.AllPrograms)
			{
				int rungCount = program.GetRungCount();
				for (int k = 0; k < rungCount; k++)
				{
					IRung rung = program.GetRung(k);
					IMnemonicList mnemonicList = rung.GetMnemonicList();
					rung.StartAddress = stepAddress;
					rung.StartAdressByte = (int)programSize;
					if (mnemonicList == null || mnemonicList.GetMnemonicCount() == 0)
					{
						continue;
					}
					plc.ConvertMnemonicToMachineCode(mnemonicList);
					for (int i = 0; i < mnemonicList.GetMnemonicCount(); i++)
					{
						IMnemonic mnemonic = mnemonicList.GetMnemonic(i);
						if (string.IsNullOrEmpty(mnemonic.MnemonicCommand))
						{
							continue;
						}
						stepAddress++;
					}
					programSize += mnemonicList.GetTotalBytesOfMachineCode();
				}
			}
			ladderProgram.ProgramSize = programSize;
		}
	}
}
