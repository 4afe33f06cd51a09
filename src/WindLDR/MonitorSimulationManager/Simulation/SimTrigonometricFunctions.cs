/*
 * Applies the trigonometric or angle-conversion function chosen by the coil type code to the float
 * read from operand 0, and writes the result's bits to operand 1. Invalid input raises error 28
 * without a write. asin and acos inputs outside -1 to 1 raise error 28 and write 0, and an
 * exception raises error 29 and writes 0.
 */
using System;
using System.Text;
using System.Windows.Forms;

using WindLDR.Globals;
using WindLDR.DataClasses.Online;
using Enums = WindLDR.Globals.Enums;
using Functions = WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
	class SimTrigonometricFunctions : InstructionImpl
	{
		public SimTrigonometricFunctions()
		{

		}
		public SimTrigonometricFunctions(Parameter parameter)
			: base(parameter)
		{
		}

		public override void Execute(SimPLC simulatorPLC)
		{
			if (!simulatorPLC.GetCalcRegister().Top())
				return;

			MonitorOperand opOperand1 = m_Parameter.GetOperand(0);
			MonitorOperand opOperand2 = m_Parameter.GetOperand(1);
			uint uiValue = Get32BitValue(opOperand1, Globals.Enums.EnumDataTypes.Float, simulatorPLC, Globals.Enums.EnumOperandTypes.I_Reference);
			// The 32-bit word is reinterpreted as IEEE single bits, not converted numerically.
			float fValue = BitConverter.ToSingle(BitConverter.GetBytes(uiValue), 0);

			if (!Functions.GlobalFunctions.IsValidFloatValue(fValue))
			{
				simulatorPLC.UserProgramExecutionEror(28);
				return;
			}

			float fResult;

			switch (m_Parameter.CoilType)
			{
				case 1302:
				case 1303:
					if (fValue < -1 || fValue > 1)
					{
						simulatorPLC.UserProgramExecutionEror(28);
						Set32BitValue(opOperand2, 0, simulatorPLC, Enums.EnumOperandTypes.O_Reference);
						return;
					}
					break;
			}

			// A coil type with no case below leaves fResult at 0, which is then written.
			fResult = 0;
			try
			{
				switch (m_Parameter.CoilType)
				{
					case 1298:		//Degree
						// Radians to degrees; for example, 3.141593 gives about 180.
						fResult = ((float)(fValue * 180.0 / 3.141592653589793));
						break;
					case 1297:		//Radian
						// Degrees to radians; for example, 90 gives about 1.570796.
						fResult = (float)(fValue * 3.141592653589793 / 180);
						break;
					case 1299:		//sin
						// The Math functions compute in double, and the result is narrowed to
						// float.
						fResult = (float)Math.Sin(fValue);
						break;
					case 1300:		//cos
						fResult = (float)Math.Cos(fValue);
						break;
					case 1301:		//tan
						fResult = (float)Math.Tan(fValue);
						break;
					case 1302:		//sin-1
						fResult = (float)Math.Asin(fValue);
						break;
					case 1303:		//cos-1
						fResult = (float)Math.Acos(fValue);
						break;
					case 1304:		//tan-1
						fResult = (float)Math.Atan(fValue);
						break;
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Source + ": " + e.Message);
				simulatorPLC.UserProgramExecutionEror(29);
				Set32BitValue(opOperand2, 0, simulatorPLC, Enums.EnumOperandTypes.O_Reference);
				return;
			}

			fResult = CheckFloatResult(simulatorPLC, fResult);
			uint v;
			try
			{
				// The float's bits are stored unchanged, so the destination reads back as the same
				// float.
				v = BitConverter.ToUInt32(BitConverter.GetBytes(fResult), 0);
			}
			catch
			{
				v = 0;
			}
			Set32BitValue(opOperand2, v, simulatorPLC, Enums.EnumOperandTypes.O_Reference);
		}
	}
}
