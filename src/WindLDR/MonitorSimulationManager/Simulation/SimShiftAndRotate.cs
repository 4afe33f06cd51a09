/*
 * Shifts or rotates operand 0 in place, one bit per loop pass, by the count read from operand 1,
 * for 16-bit and 32-bit data. Internal relay 0x1F43 holds the carry: it is read before the loop,
 * updated on each pass with the bit shifted out and written back afterwards. The
 * rotate-through-carry codes thus treat it as a seventeenth or thirty-third bit. Other data types
 * leave everything unchanged.
 */
using System.Windows.Forms;

using WindLDR.Globals;
using WindLDR.DataClasses.Online;
using WindLDR.CommonInterfaces.LadderCompiler;
using Enums = WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
	class SimShiftAndRotate : InstructionImpl
	{
		/// <summary>
		/// Masks for the bit that leaves on a left shift (msb) or a right shift (lsb). They also
		/// set the bit brought in by a rotation.
		/// </summary>
		private ushort msb16Bit = 0x8000;
		private ushort lsb16Bit = 0x1;
		private uint msb32Bit = 0x80000000;
		private uint lsb32Bit = 0x1;

		public SimShiftAndRotate()
		{

		}
		public SimShiftAndRotate(Parameter a_Parameter)
			: base(a_Parameter)
		{
		}

		public override void Execute(SimPLC a_SimPLC)
		{
			if (!a_SimPLC.GetCalcRegister().Top())
				return;

			MonitorOperand opOperand1 = m_Parameter.GetOperand(0);			//Input operand
			MonitorOperand opOperand23 = m_Parameter.GetOperand(1);			//bit

			switch (m_Parameter.DataType)
			{
				case Enums.EnumDataTypes.BCD_BIN16:
					ushort usData = Get16BitValue(opOperand1, m_Parameter.DataType, a_SimPLC, Enums.EnumOperandTypes.I_Reference);
					// The count is read as BCD_BIN16 for both data types. With a count of 0 the
					// value is unchanged and the carry relay is written back with its own value.
					ushort sample = Get16BitValue(opOperand23, Enums.EnumDataTypes.BCD_BIN16, a_SimPLC, Enums.EnumOperandTypes.I_Reference);

					bool blnStat = a_SimPLC.ReadOneBitOperand(Globals.Enums.EnumOperandTypes.InternalRelay, 0x1F43);

					for (int i = 0; i < sample; i++)
					{
						switch (m_Parameter.CoilType)
						{
							case 1069:						//Left shift
								// The outgoing bit is captured before shifting because the ushort
								// compound shift truncates to 16 bits. For example, 0x8001 shifted
								// left becomes 0x0002 with the carry set.
								blnStat = (usData & msb16Bit) == msb16Bit;
								usData <<= 1;
								break;
							case 1070:						//Right shift
								blnStat = (usData & lsb16Bit) == lsb16Bit;
								usData >>= 1;
								break;
							case 1071:						//Rotate left
								// For example, 0x8001 rotated left becomes 0x0003 with the carry
								// set.
								blnStat = (usData & msb16Bit) == msb16Bit;
								usData <<= 1;
								if (blnStat)
									usData |= lsb16Bit;
								break;
							case 1072:						//Rotate right
								blnStat = (usData & lsb16Bit) == lsb16Bit;
								usData >>= 1;
								if (blnStat)
									usData |= msb16Bit;
								break;
							case 1108:						//Left rotate with carry
								// The old carry fills bit 0 and the bit shifted out becomes the
								// new carry. With the carry off, 0x8000 becomes 0x0000 with the
								// carry on, and a second pass gives 0x0001 with the carry off.
								bool blnCarry = (usData & msb16Bit) == msb16Bit;
								usData <<= 1;
								if (blnStat)
									usData |= lsb16Bit;
								blnStat = blnCarry;
								break;
							case 1109:						//Right rotate with carry
								bool blnCarry1 = (usData & lsb16Bit) == lsb16Bit;
								usData >>= 1;
								if (blnStat)
									usData |= msb16Bit;
								blnStat = blnCarry1;
								break;
						}
					}
					// Only the carry left after the final pass is written.
					a_SimPLC.WriteOneBitOperand(Globals.Enums.EnumOperandTypes.InternalRelay, 0x1F43, blnStat);

					Set16BitValue(opOperand1, usData, a_SimPLC, Enums.EnumOperandTypes.I_Reference);
					break;

				case Enums.EnumDataTypes.BIN32:
					uint uiData = Get32BitValue(opOperand1, m_Parameter.DataType, a_SimPLC, Enums.EnumOperandTypes.I_Reference);
					uint iSample = Get16BitValue(opOperand23, Enums.EnumDataTypes.BCD_BIN16, a_SimPLC, Enums.EnumOperandTypes.I_Reference);
					// The 32-bit path uses the same carry relay and the same steps, with 32-bit
					// masks.
					bool blnColumn32 = a_SimPLC.ReadOneBitOperand(Globals.Enums.EnumOperandTypes.InternalRelay, 0x1F43);

					for (uint i = 0; i < iSample; i++)
					{
						switch (m_Parameter.CoilType)
						{
							case 1069:						//Left shift
								blnColumn32 = (uiData & msb32Bit) == msb32Bit;
								uiData <<= 1;
								break;
							case 1070:						//Right shift
								blnColumn32 = (uiData & lsb32Bit) == lsb32Bit;
								uiData >>= 1;
								break;
							case 1071:						//Rotate left
								blnColumn32 = (uiData & msb32Bit) == msb32Bit;
								uiData <<= 1;
								if (blnColumn32)
									uiData |= lsb32Bit;
								break;
							case 1072:						//Rotate right
								blnColumn32 = (uiData & lsb32Bit) == lsb32Bit;
								uiData >>= 1;
								if (blnColumn32)
									uiData |= msb32Bit;
								break;
							case 1108:						//Left rotate with carry
								bool blnCarry32 = (uiData & msb32Bit) == msb32Bit;						
								uiData <<= 1;
								if (blnColumn32)
									uiData |= lsb32Bit;
								blnColumn32 = blnCarry32;
								break;
							case 1109:						//Right rotate with carry
								bool blnCarry1_32 = (uiData & lsb32Bit) == lsb32Bit;								
								uiData >>= 1;
								if (blnColumn32)
									uiData |= msb32Bit;
								blnColumn32 = blnCarry1_32;
								break;
						}
					}

					a_SimPLC.WriteOneBitOperand(Globals.Enums.EnumOperandTypes.InternalRelay, 0x1F43, blnColumn32);
					Set32BitValue(opOperand1, uiData, a_SimPLC, Enums.EnumOperandTypes.I_Reference);
					break;
			}
		}
	}
}
