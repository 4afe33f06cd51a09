/*
 * Simulates a comparison instruction. While the rung is on, Execute reads two source values in the
 * instruction's data type, Compare tests the relation chosen by the coil type code, and the result
 * is written as a bit to the destination. Source 1 comes from the Parameter. Source 2 and the
 * destination come from the two operands added through AddOperands, in that order. With a repeat
 * count, the sources advance by one or two words and the destination by one bit per pass. When
 * only the sources repeat, the results are folded into one bit with AND or OR.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Globalization;

using WindLDR.Globals;
using WindLDR.DataClasses.Online;
using WindLDR.CommonInterfaces.LadderCompiler;
using Enums = WindLDR.Globals.Enums;
using Functions = WindLDR.Globals.Functions;
using PLCTypeDependentFunctionalities = WindLDR.Globals.PLCTypeDependentFunctionalities;

namespace WindLDR.MonitorSimulationManager.Simulation
{
	class SimCMPE : InstructionImpl
	{
		/// <summary>
		/// Holds source 2 at index 0 and the destination at index 1. AddOperands must have been
		/// called twice before Execute runs, or the indexing there throws.
		/// </summary>
		List<MonitorOperand> m_arrlstOperand = new List<MonitorOperand>();

		public SimCMPE()
		{

		}
		public SimCMPE(Parameter a_Parameter)
			: base(a_Parameter)
		{
		}

		/// <summary>
		/// Returns whether the relation selected by CoilTypeCode holds. Each relation has two codes
		/// that behave the same, and any code not listed returns true. The comparer's culture only
		/// affects strings, so these numeric values are ordered by their own IComparable
		/// implementation. For example, Compare(3, 5) is negative, so code 1058 returns true.
		/// </summary>
		private bool Compare<T>(T lhs, T rhs, int CoilTypeCode, SimPLC a_SimPLC)
		{
			bool blnChangeStation = true;
			System.Collections.Comparer comparer = new System.Collections.Comparer(new System.Globalization.CultureInfo("es-ES", false));

			switch (CoilTypeCode)
			{
				case 1056:
				case 1334:
					// Only for the first code pair, and only on PLC types that support it, the
					// three internal relays receive the greater, equal and less outcomes, so
					// exactly one of them is set after the call.
					if (PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsSpecialInternalRelayForCMPInstructions())
					{
						a_SimPLC.WriteBitOperand(Globals.Enums.EnumOperandTypes.InternalRelay, 8150, (comparer.Compare(lhs, rhs) > 0));
						a_SimPLC.WriteBitOperand(Globals.Enums.EnumOperandTypes.InternalRelay, 8151, (comparer.Compare(lhs, rhs) == 0));
						a_SimPLC.WriteBitOperand(Globals.Enums.EnumOperandTypes.InternalRelay, 8152, (comparer.Compare(lhs, rhs) < 0));
                    }
					blnChangeStation = (comparer.Compare(lhs, rhs) == 0);
					break;
				case 1057:
				case 1335:
					blnChangeStation = (comparer.Compare(lhs, rhs) != 0);
					break;
				case 1058:
				case 1336:
					blnChangeStation = (comparer.Compare(lhs, rhs) < 0);
					break;
				case 1059:
				case 1337:
					blnChangeStation = (comparer.Compare(lhs, rhs) > 0);
					break;
				case 1060:
				case 1338:
					blnChangeStation = (comparer.Compare(lhs, rhs) <= 0);
					break;
				case 1061:
				case 1339:
					blnChangeStation = (comparer.Compare(lhs, rhs) >= 0);
					break;
			}

            return blnChangeStation;
		}

		public override void Execute(SimPLC a_SimPLC)
		{
			// Nothing is evaluated or written while the value on top of the calculation register
			// is off.
			if (!a_SimPLC.GetCalcRegister().Top())
				return;

			MonitorOperand opOperand1 = m_Parameter.GetOperand(0);
			// New MonitorOperand objects are built from the stored operand strings, so the address
			// increments below act on these objects rather than on the list entries.
			MonitorOperand opOperand2 = new MonitorOperand(m_arrlstOperand[0].OperandString);
			MonitorOperand opDestOperand1 = new MonitorOperand(m_arrlstOperand[1].OperandString);
			// Running results for folding. AND starts true and OR starts false, so the first pass
			// alone decides the bit in either mode.
			bool blnAndCalc = true;
			bool blnOrCalc = false;

			for (int i = 0; i < m_Parameter.m_RepCnt; i++)
			{
				// Per-pass step sizes for source 1, source 2 and the destination. They stay 0 for
				// a data type with no case here, so repeated operands then do not move.
				int ipOperand1Reg = 0;
				int ipOperand2Reg = 0;
				int ipOperandDReg = 0;

				switch (m_Parameter.DataType)
				{
					// Word values are compared as unsigned words, and integer values are
					// compared after a cast to Int16.
					case Enums.EnumDataTypes.Word:
					case Enums.EnumDataTypes.Integer:
						ipOperandDReg = ipOperand1Reg = ipOperand2Reg = 1;

						ushort usData1 = Get16BitValue(opOperand1, m_Parameter.DataType, a_SimPLC, Enums.EnumOperandTypes.UnknownToken);
						ushort usData2 = Get16BitValue(opOperand2, m_Parameter.DataType, a_SimPLC, Enums.EnumOperandTypes.UnknownToken);

						bool blnChangeStationBCD16 = false;

						if (m_Parameter.DataType == Enums.EnumDataTypes.Word)
						{
							blnChangeStationBCD16 = Compare<ushort>(usData1, usData2, m_Parameter.CoilType, a_SimPLC);
						}
						else
						{
							// For Integer, the word 0xFFFF becomes -1, so comparing it with 1
							// gives less. As a Word it is 65535 and gives greater.
							blnChangeStationBCD16 = Compare<Int16>((Int16)usData1, (Int16)usData2, m_Parameter.CoilType, a_SimPLC);
						}

						// Folding applies only when the destination stays fixed while a source
						// repeats. Each pass rewrites the same bit with the running value, so
						// results true, false, true leave false in AND mode and true in OR mode.
						if (!(m_Parameter.m_RepD1) && (m_Parameter.m_RepS1 || m_Parameter.m_RepS2))
						{
							if (m_Parameter.RepeatMode)
							{
								blnOrCalc = blnOrCalc || blnChangeStationBCD16;
								blnChangeStationBCD16 = blnOrCalc;
							}
							else
							{
								blnAndCalc = blnAndCalc && blnChangeStationBCD16;
								blnChangeStationBCD16 = blnAndCalc;
							}
						}

						SetOneBitValue(opDestOperand1, blnChangeStationBCD16, a_SimPLC);

						break;

					case Enums.EnumDataTypes.Double:
					case Enums.EnumDataTypes.Long:
						// 32-bit sources step two words per pass, while the destination still
						// steps one bit.
						ipOperand1Reg = ipOperand2Reg = 2;
						ipOperandDReg = 1;

						uint uiData1_32 = Get32BitValue(opOperand1, m_Parameter.DataType, a_SimPLC, Enums.EnumOperandTypes.UnknownToken);
						uint uiData2_32 = Get32BitValue(opOperand2, m_Parameter.DataType, a_SimPLC, Enums.EnumOperandTypes.UnknownToken);
						bool blnChangeStationBin32 = false;

						if (m_Parameter.DataType == Enums.EnumDataTypes.Double)
						{
							// Double is compared unsigned and Long signed. 0x80000000 is
							// 2147483648 as Double but -2147483648 as Long, so it compares greater
							// than 0 in one and less in the other.
							blnChangeStationBin32 = Compare<uint>(uiData1_32, uiData2_32, m_Parameter.CoilType, a_SimPLC);
						}
						else
						{
							blnChangeStationBin32 = Compare<Int32>((Int32)uiData1_32, (Int32)uiData2_32, m_Parameter.CoilType, a_SimPLC);
						}

						if (!(m_Parameter.m_RepD1) && (m_Parameter.m_RepS1 || m_Parameter.m_RepS2))
						{
							if (m_Parameter.RepeatMode)
							{
								blnOrCalc = blnOrCalc || blnChangeStationBin32;
								blnChangeStationBin32 = blnOrCalc;
							}
							else
							{
								blnAndCalc = blnAndCalc && blnChangeStationBin32;
								blnChangeStationBin32 = blnAndCalc;
							}
						}

						SetOneBitValue(opDestOperand1, blnChangeStationBin32, a_SimPLC);

						break;
					case Globals.Enums.EnumDataTypes.Float:
						ipOperand1Reg = ipOperand2Reg = 2;
						ipOperandDReg = 1;

						uint uiData1Float32 = Get32BitValue(opOperand1, m_Parameter.DataType, a_SimPLC, Enums.EnumOperandTypes.UnknownToken);
						uint uiData2Float32 = Get32BitValue(opOperand2, m_Parameter.DataType, a_SimPLC, Enums.EnumOperandTypes.UnknownToken);

						// The two words are reinterpreted bit for bit as IEEE single values, not
						// converted numerically.
						float fData1 = BitConverter.ToSingle(BitConverter.GetBytes(uiData1Float32), 0);
						float fData2 = BitConverter.ToSingle(BitConverter.GetBytes(uiData2Float32), 0);

						// An invalid float raises execution error 28 and leaves the destination
						// bit unchanged for this pass, though the addresses below still advance.
						if (!Functions.GlobalFunctions.IsValidFloatValue(fData1) || !Functions.GlobalFunctions.IsValidFloatValue(fData2))
							a_SimPLC.UserProgramExecutionEror(28);
						else
						{
							bool blnChangeStationFloat32 = Compare<float>(fData1, fData2, m_Parameter.CoilType, a_SimPLC);

							if (!(m_Parameter.m_RepD1) && (m_Parameter.m_RepS1 || m_Parameter.m_RepS2))
							{
								if (m_Parameter.RepeatMode)
								{
									blnOrCalc = blnOrCalc || blnChangeStationFloat32;
									blnChangeStationFloat32 = blnOrCalc;
								}
								else
								{
									blnAndCalc = blnAndCalc && blnChangeStationFloat32;
									blnChangeStationFloat32 = blnAndCalc;
								}
							}

							SetOneBitValue(opDestOperand1, blnChangeStationFloat32, a_SimPLC);
						}
						break;
				}
				// Addresses advance after every pass, including passes that raised an error.
				if (m_Parameter.m_RepS1)
					opOperand1.IncrementWordAddress(ipOperand1Reg);

				if (m_Parameter.m_RepS2)
					opOperand2.IncrementWordAddress(ipOperand2Reg);

				if (m_Parameter.m_RepD1)
					opDestOperand1.IncrementOperand((uint)ipOperandDReg);
			}
		}

		/// <summary>
		/// Call first for source 2, then for the destination, to match the indexes Execute reads.
		/// </summary>
		public void AddOperands(MonitorOperand a_MonitorOperand)
		{
			m_arrlstOperand.Add(a_MonitorOperand);
		}
	}
}
