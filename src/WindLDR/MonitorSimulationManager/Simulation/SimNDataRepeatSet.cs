/*
 * Fills consecutive destination words with one value. While the rung is on, Execute reads a count
 * from operand 0 and a value from operand 1. It checks that the last destination element is in
 * range, then writes the value count times starting at operand 2. 16-bit values take one word
 * each; 32-bit and float values take two.
 */
using System;
using System.Text;
using System.Windows.Forms;

using WindLDR.Globals;
using WindLDR.DataClasses.Online;
using WindLDR.CommonInterfaces.LadderCompiler;
using Enums = WindLDR.Globals.Enums;
using Functions = WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
	class SimNDataRepeatSet : InstructionImpl
	{
		public SimNDataRepeatSet()
		{

		}
		public SimNDataRepeatSet(Parameter a_Parameter)
			: base(a_Parameter)
		{
		}

		public override void Execute(SimPLC a_SimPLC)
		{
			ushort usCountValue = 0;
			uint uiData = 0;

			if (!a_SimPLC.GetCalcRegister().Top())
				return;

			MonitorOperand opSourceOperand1 = m_Parameter.GetOperand(0);
			MonitorOperand opSourceOperand2 = m_Parameter.GetOperand(1);
			MonitorOperand opDestOperand1 = m_Parameter.GetOperand(2);

			// The count is always read as BIN16, whatever the instruction's data type.
			usCountValue = Get16BitValue(opSourceOperand1, Enums.EnumDataTypes.BIN16, a_SimPLC, Enums.EnumOperandTypes.I_Reference);

			switch (m_Parameter.DataType)
			{
				case Enums.EnumDataTypes.BIN16:
				case Enums.EnumDataTypes.SIGNED_BIN16:
					// usCountValue - 1 is the offset of the last element; a count of 3, for
					// example, checks the third. A failed check raises error 1 before any write.
					if (!opDestOperand1.IsValidOperandRange(Enums.EnumDataTypes.BIN16, usCountValue - 1))
					{
						a_SimPLC.UserProgramExecutionEror(1);
						return;
					}

					ushort shData = Get16BitValue(opSourceOperand2, m_Parameter.DataType, a_SimPLC, Enums.EnumOperandTypes.I_Reference);

					for (int i = 0; i < usCountValue; i++)
					{
                        Set16BitValue(opDestOperand1, shData, a_SimPLC, Enums.EnumOperandTypes.O_Reference);
						opDestOperand1.IncrementWordAddress(1);
                    }
					break;

				case Enums.EnumDataTypes.BIN32:
				case Enums.EnumDataTypes.SIGNED_BIN32:
					if (!opDestOperand1.IsValidOperandRange(Enums.EnumDataTypes.BIN32, usCountValue - 1))
					{
						a_SimPLC.UserProgramExecutionEror(1);
						return;
					}

					uint uiData_32 = Get32BitValue(opSourceOperand2, m_Parameter.DataType, a_SimPLC, Enums.EnumOperandTypes.I_Reference);

					for (int i = 0; i < usCountValue; i++)
					{
                        Set32BitValue(opDestOperand1, uiData_32, a_SimPLC, Enums.EnumOperandTypes.O_Reference);
						// Each 32-bit element spans two words, so a count of 3 fills words n
						// through n+5.
						opDestOperand1.IncrementWordAddress(2);
					}
					break;

				case Globals.Enums.EnumDataTypes.Float:
					// Floats use the 32-bit range check. The value is validated once before the
					// loop, so an invalid float raises error 28 and writes nothing.
					if (!opDestOperand1.IsValidOperandRange(Enums.EnumDataTypes.BIN32, usCountValue - 1))
					{
						a_SimPLC.UserProgramExecutionEror(1);
						return;
					}

					uiData = Get32BitValue(opSourceOperand2, m_Parameter.DataType, a_SimPLC, Enums.EnumOperandTypes.I_Reference);

					if(!Functions.GlobalFunctions.IsValidFloatValue(BitConverter.ToSingle(BitConverter.GetBytes(uiData), 0)))
					{
						a_SimPLC.UserProgramExecutionEror(28);
						return;
					}

					for (int i = 0; i < usCountValue; i++)
					{
                        Set32BitValue(opDestOperand1, uiData, a_SimPLC, Enums.EnumOperandTypes.O_Reference);
						opDestOperand1.IncrementWordAddress(2);
					}
					break;
			}
		}
	}
}
