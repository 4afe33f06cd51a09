/*
 * Simulates MOVE-style block copies with optional indirect offsets. When the calc register top is
 * true, the source (operand 0) and the destination (operand 2) are shifted by the word offsets in
 * operands 1 and 3. Then m_RepCnt values are copied one at a time: one word each for Integer, two
 * words each for Long and Float. The inverted-move coil type complements Integer and Long values.
 * repeatFlags, set through SetRepeatFlag, decides whether the source and the destination advance
 * after each copy. An out-of-range address reports error 1 and stops.
 */
using WindLDR.DataClasses;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.Online;
using System.Collections.Generic;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimIMove : InstructionImpl
    {
        /// <summary>
        /// Index 0 controls the source and index 1 the destination. Both start false, so without
        /// SetRepeatFlag every repetition reads and writes the same words.
        /// </summary>
        private List<bool> repeatFlags;
        public SimIMove() 
        {
            repeatFlags = new List<bool>();
            repeatFlags.Add(false);
            repeatFlags.Add(false);
        }	
        public SimIMove(Parameter parameter) : base(parameter)
        {
            repeatFlags = new List<bool>();
            repeatFlags.Add(false);
            repeatFlags.Add(false);
        }

        /// <summary>
        /// MOVE,F.MOVE: A->B,A+1->B+1,...,A+N->B+N 
        /// </summary>
        public override void Execute(SimPLC simulatorPLC)
        {
            if(!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }

            MonitorOperand oprnd1 = m_Parameter.GetOperand(0);
            MonitorOperand oprnd2 = m_Parameter.GetOperand(1);
            MonitorOperand oprnd3 = m_Parameter.GetOperand(2);
            MonitorOperand oprnd4 = m_Parameter.GetOperand(3);
            
            // An absent offset operand (type None) leaves the offset at 0.
            ushort offsetA = 0;
            if (oprnd2.OperandType != EnumOperandTypes.None)
            {
                offsetA = Get16BitValue(oprnd2, m_Parameter.DataType, simulatorPLC,EnumOperandTypes.IndirectValue);
            }
            ushort offsetB = 0;
            if (oprnd4.OperandType != EnumOperandTypes.None)
            {
                offsetB = Get16BitValue(oprnd4, m_Parameter.DataType, simulatorPLC,EnumOperandTypes.IndirectValue);
            }

            // The offset is range-checked before it is applied, so an invalid offset reports error
            // 1 before anything is written.
            if (!oprnd1.IsValidOperandRange(EnumDataTypes.Integer, offsetA))
            {
                simulatorPLC.UserProgramExecutionEror(1);
                return;
            }
            oprnd1.IncrementWordAddress(offsetA);
        
            if (!oprnd3.IsValidOperandRange(EnumDataTypes.Integer, offsetB))
            {
                simulatorPLC.UserProgramExecutionEror(1);
                return;
            }
            oprnd3.IncrementWordAddress(offsetB);

            int noOfWords = 1;
            ushort value16bit = 0;
            uint value32bit = 0;

            // With an m_RepCnt of 0, only the offsets are checked and applied, and nothing is
            // copied.
            for (int i = 0; i < m_Parameter.m_RepCnt; i++)
            {
                // The check is repeated on every pass because advancing the operands can walk past
                // the end of the device range. Copies already written stay in place.
                if (!oprnd1.IsValidOperandRange(EnumDataTypes.Integer, 0) || !oprnd3.IsValidOperandRange(EnumDataTypes.Integer, 0))
                {
                    simulatorPLC.UserProgramExecutionEror(1);
                    return;
                }
                switch (m_Parameter.DataType)
                { 
                    case EnumDataTypes.Integer:
                        noOfWords = 1;
                        value16bit = Get16BitValue(oprnd1, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.IndirectValue);
                        if (m_Parameter.CoilType == (int)OnlineOfflineOperationsConstants.InvertedMove)
                        {
                            value16bit = (ushort)(~value16bit);
                        }
                        Set16BitValue(oprnd3, value16bit, simulatorPLC, EnumOperandTypes.IndirectionDevice);
                        break;

                    case EnumDataTypes.Long:
                        noOfWords = 2;
                        value32bit = Get32BitValue(oprnd1, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.IndirectValue);
                        if (m_Parameter.CoilType == (int)OnlineOfflineOperationsConstants.InvertedMove)
                        {
                            value32bit = ~value32bit;
                        }
                        Set32BitValue(oprnd3, value32bit, simulatorPLC, EnumOperandTypes.IndirectionDevice);
                        break;

                    case EnumDataTypes.Float:
                        noOfWords = 2;
                        value32bit = Get32BitValue(oprnd1, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.IndirectValue);
                        // The 32 bits are reinterpreted as a float by a byte round-trip through
                        // BitConverter, without any numeric conversion.
                        if (!GlobalFunctions.IsValidFloatValue(System.BitConverter.ToSingle(System.BitConverter.GetBytes(value32bit), 0)))
                        {
                            // An invalid float reports error 28 and is not written, but the loop
                            // continues with the next item.
                            simulatorPLC.UserProgramExecutionEror(28);
                        }
                        else
                        {
                            Set32BitValue(oprnd3, value32bit, simulatorPLC, EnumOperandTypes.IndirectionDevice);
                        }
                        break;
                }
                // For example, with Long data, both flags true, zero offsets and an m_RepCnt of 3,
                // the source's first, second and third word pairs go to the matching destination
                // pairs.
                if (repeatFlags[0])
                    oprnd1.IncrementWordAddress(noOfWords);
                if (repeatFlags[1])
                    oprnd3.IncrementWordAddress(noOfWords);
            }
        }
        // For setting repeat flags for operands. As some instructions does not require repeated logic for all operands.
        // for example: Register1 = 2, Register2 = Register3 (repeated for register1 times, But Register2 is not increament) 
        public void SetRepeatFlag(int operandNumber, bool flag)
        {
            // Only indices 0 and 1 exist. A larger operandNumber is ignored.
            if (operandNumber < repeatFlags.Count)
            {
                repeatFlags[operandNumber] = flag;
            }
        }
    }
}
