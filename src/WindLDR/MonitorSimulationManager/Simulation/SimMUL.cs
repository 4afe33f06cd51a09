/*
 * Simulates multiplication. While the rung is on, Execute reads two sources in the instruction's
 * data type, multiplies them in a 64-bit or float intermediate and writes a 32-bit result to the
 * destination. Source 1 comes from the Parameter; source 2 and the destination come from the two
 * operands added through AddOperands, in that order. 16-bit products are written without a range
 * check, out-of-range 32-bit integer products raise execution error 2, and invalid float inputs
 * raise error 28. With a repeat count, each repeated operand advances by its word step after every
 * pass.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using WindLDR.Globals;
using WindLDR.DataClasses.Online;
using WindLDR.CommonInterfaces.LadderCompiler;
using Enums = WindLDR.Globals.Enums;
using Functions = WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
	class SimMUL : InstructionImpl
	{
		List<MonitorOperand> m_arrlstOperand = new List<MonitorOperand>();

		/// <summary>
		/// Overlays one 64-bit value with its 32-bit and 16-bit parts at the same offset. After
		/// ll64BitValue is set, value32Bit.uiLow32Bit holds its low 32 bits on a little-endian
		/// platform; for example, 300 * 300 = 90000 reads back as 90000.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit)]
		public struct MathResult
		{
			[System.Runtime.InteropServices.FieldOffset(0)]
			public long ll64BitValue;
			[System.Runtime.InteropServices.FieldOffset(0)]
			public Values32Bit value32Bit;
			[System.Runtime.InteropServices.FieldOffset(0)]
			public Values16Bit value16Bit;
			/// <summary>
			/// All three fields share the same eight bytes, so each assignment overwrites the
			/// earlier ones. The 16-bit writes come last, leaving data16 in all four slots. Execute
			/// uses the zeroed default instead.
			/// </summary>
			public MathResult(long data64, uint data32, ushort data16)
			{
				ll64BitValue = data64;
				value32Bit.uiHigh32Bit = data32;
				value32Bit.uiLow32Bit = data32;
				value16Bit.usHighHigh16Bit = data16;
				value16Bit.usHighLow16Bit = data16;
				value16Bit.usLowHigh16Bit = data16;
				value16Bit.usLowLow16Bit = data16;
			}
		};

		public struct Values32Bit
		{
			public uint uiLow32Bit;
			public uint uiHigh32Bit;
		};

		public struct Values16Bit
		{
			public ushort usLowLow16Bit;
			public ushort usLowHigh16Bit;
			public ushort usHighLow16Bit;
			public ushort usHighHigh16Bit;
		};

		public SimMUL()
		{

		}
		public SimMUL(Parameter a_Parameter)
			: base(a_Parameter)
		{
		}

		public override void Execute(SimPLC a_SimPLC)
		{
			if (!a_SimPLC.GetCalcRegister().Top())
				return;

			MonitorOperand opOperand1 = m_Parameter.GetOperand(0);
			MonitorOperand opOperand2 = new MonitorOperand(m_arrlstOperand[0].OperandString);
			MonitorOperand opDestOperand1 = new MonitorOperand(m_arrlstOperand[1].OperandString);
			// Word steps per pass, set in every case below. For an unhandled data type they stay
			// 0, so repeated operands do not move.
			int	iS1Reg = 0;
			int	iS2Reg = 0;
			int	iDReg = 0;
			MathResult Result = new MathResult();

			for (int i = 0; i < m_Parameter.m_RepCnt; i++)
			{
				switch (m_Parameter.DataType)
				{
					case Enums.EnumDataTypes.Word:
						// 16-bit sources step one word, but the 32-bit destination steps two.
						iS1Reg = iS2Reg = 1;
						iDReg = 2;
						ushort usData1_16 = Get16BitValue( opOperand1, m_Parameter.DataType, a_SimPLC, Enums.EnumOperandTypes.I_Reference );
						ushort usData2_16 = Get16BitValue( opOperand2, m_Parameter.DataType, a_SimPLC, Enums.EnumOperandTypes.I_Reference );
						// The largest unsigned product, 65535 * 65535 = 4294836225, still fits in
						// 32 bits, so no range check is made here.
						Result.ll64BitValue = ( ( long )usData1_16 * ( long )usData2_16 );
						Set32BitValue( opDestOperand1, Result.value32Bit.uiLow32Bit, a_SimPLC, Enums.EnumOperandTypes.O_Reference );
						break;

					case Enums.EnumDataTypes.Integer:
						iS1Reg = iS2Reg = 1;
						iDReg = 2;
						short	sData1_16 = ( short )Get16BitValue( opOperand1, m_Parameter.DataType, a_SimPLC, Enums.EnumOperandTypes.I_Reference );
						short	sData2_16 = ( short )Get16BitValue( opOperand2, m_Parameter.DataType, a_SimPLC, Enums.EnumOperandTypes.I_Reference );
						// For example, -2 * 3 = -6, whose low 32 bits 0xFFFFFFFA read as -6 again
						// in 32 bits. The largest magnitude, 32768 squared, also fits.
						Result.ll64BitValue = ( ( long )sData1_16 * ( long )sData2_16 );
						Set32BitValue( opDestOperand1, Result.value32Bit.uiLow32Bit, a_SimPLC, Enums.EnumOperandTypes.O_Reference );
						break;

					case Enums.EnumDataTypes.Double:
						iS1Reg = iS2Reg = iDReg = 2;
						uint	uiData1_32 = Get32BitValue( opOperand1, m_Parameter.DataType, a_SimPLC, Enums.EnumOperandTypes.I_Reference );
						uint	uiData2_32 = Get32BitValue( opOperand2, m_Parameter.DataType, a_SimPLC, Enums.EnumOperandTypes.I_Reference );
						Result.ll64BitValue = ( ( long )uiData1_32 * ( long )uiData2_32 );

						// A product outside the unsigned 32-bit range raises error 2, and nothing
						// is written for this pass.
						if ( !Functions.GlobalFunctions.WithinValidRange<uint>( Result.ll64BitValue ) )
							a_SimPLC.UserProgramExecutionEror( 2 );
						else
							Set32BitValue( opDestOperand1, Result.value32Bit.uiLow32Bit, a_SimPLC, Enums.EnumOperandTypes.O_Reference );
						break;

					case Enums.EnumDataTypes.Long:
						// An operand of type TIME_COUNTER_SET_VALUE steps one word per pass; any
						// other operand steps two.
						iS1Reg = ((opOperand1.OperandType == Enums.EnumOperandTypes.TIME_COUNTER_SET_VALUE) ? 1 : 2);
						iS2Reg = ((opOperand2.OperandType == Enums.EnumOperandTypes.TIME_COUNTER_SET_VALUE) ? 1 : 2);
						iDReg = ((opDestOperand1.OperandType == Enums.EnumOperandTypes.TIME_COUNTER_SET_VALUE) ? 1 : 2);

						int	iData1_32 = ( int )Get32BitValue( opOperand1, m_Parameter.DataType, a_SimPLC, Enums.EnumOperandTypes.I_Reference );
						int	iData2_32 = ( int )Get32BitValue( opOperand2, m_Parameter.DataType, a_SimPLC, Enums.EnumOperandTypes.I_Reference );
						Result.ll64BitValue = ( ( long )iData1_32 * ( long )iData2_32 );

						if ( !Functions.GlobalFunctions.WithinValidRange<int>( Result.ll64BitValue ) )
							a_SimPLC.UserProgramExecutionEror( 2 );
						else
							Set32BitValue( opDestOperand1, Result.value32Bit.uiLow32Bit, a_SimPLC, Enums.EnumOperandTypes.O_Reference );
						break;

					case Globals.Enums.EnumDataTypes.Float:
						iS1Reg = iS2Reg = iDReg = 2;
						uint	uiData1Float32 = Get32BitValue( opOperand1, m_Parameter.DataType, a_SimPLC, Enums.EnumOperandTypes.I_Reference );
						uint	uiData2Float32 = Get32BitValue( opOperand2, m_Parameter.DataType, a_SimPLC, Enums.EnumOperandTypes.I_Reference );
						float	fData1 = BitConverter.ToSingle( BitConverter.GetBytes( uiData1Float32 ), 0 );
						float fData2 = BitConverter.ToSingle( BitConverter.GetBytes( uiData2Float32 ), 0 );

						if ( !Functions.GlobalFunctions.IsValidFloatValue( fData1 ) || !Functions.GlobalFunctions.IsValidFloatValue( fData2 ) )
							a_SimPLC.UserProgramExecutionEror( 28 );
						else
						{
							float	fResult = 0;

							fResult = fData1 * fData2;
							fResult = CheckFloatResult( a_SimPLC, fResult );
							uint	uiResult;

							try
							{
								// A break inside this try leaves the switch, not the for loop. An
								// infinite result or a failed conversion therefore skips the
								// write, while the address steps below still run.
								if ( float.IsInfinity( fResult ) )
									break;

								uiResult = BitConverter.ToUInt32( BitConverter.GetBytes( fResult ), 0 );
							}
							catch
							{
								break;
							}

							Set32BitValue( opDestOperand1, uiResult, a_SimPLC, Enums.EnumOperandTypes.O_Reference );
						}
						break;
				}

				if ( m_Parameter.m_RepS1 )
					opOperand1.IncrementWordAddress( iS1Reg );

				if ( m_Parameter.m_RepS2 )
					opOperand2.IncrementWordAddress( iS2Reg );

				if ( m_Parameter.m_RepD1 )
					opDestOperand1.IncrementWordAddress( iDReg );
			}
		}

		public void AddOperands(MonitorOperand a_MonitorOperand)
		{
			m_arrlstOperand.Add(a_MonitorOperand);
		}
	}
}
