/*
 * Simulates TCCST as a repeated copy from operand 0 to operand 1. The repeat count comes from
 * operand 2 when that operand is a constant, and is 1 otherwise. Integer copies one word and Long
 * copies two. Any other data type copies nothing, and because noOfWords stays 0 the operands do
 * not move. Flags set through SetRepeatFlag decide which operands advance. Bit-type operands
 * advance through IncrementWordAddress and the others through IncrementOperand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindLDR.DataClasses;
using WindLDR.Globals.Enums;
using static WindLDR.Globals.Functions.GlobalFunctions;
using WindLDR.DataClasses.Online;
using ScriptManager.ScriptInterfaces;
using WindLDR.TagManager;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    public class SimTCCST : InstructionImpl
    {
         /// <summary>
         /// Index 0 controls the source and index 1 the destination. Both start false.
         /// </summary>
         private List<bool> repeatFlags;
        public SimTCCST()
        {
            repeatFlags = new List<bool>();
            repeatFlags.Add(false);
            repeatFlags.Add(false);
        }
        public SimTCCST(Parameter parameter): base(parameter)
        {
            repeatFlags = new List<bool>();
            repeatFlags.Add(false);
            repeatFlags.Add(false);
        }

        // For TCCST: s -> d, repeated with optional operand increment (repeat flags)
        public override void Execute(SimPLC simulatorPLC)
        {
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }

            MonitorOperand oprnd1 = m_Parameter.GetOperand(0);
            MonitorOperand oprnd2 = m_Parameter.GetOperand(1);
            MonitorOperand oprnd3 = m_Parameter.GetOperand(2);

            int repCount = 1;
            if ((oprnd3 != null) && (oprnd3.OperandType == EnumOperandTypes.ConstantValue))
            {
                // Convert.ToInt32 throws an exception for non-numeric text. A count of zero or
                // less copies nothing.
                repCount = Convert.ToInt32(oprnd3.OperandString);
            }
            for (int i = 0; i < repCount; i++)
            {
                int noOfWords = 0;
                switch (m_Parameter.DataType)
                {
                    case EnumDataTypes.Integer:
                        noOfWords = 1;
                        ushort copiedValue = Get16BitValue(oprnd1, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.IndirectValue);
                        Set16BitValue(oprnd2, copiedValue, simulatorPLC, EnumOperandTypes.IndirectValue);
                        break;

                    case EnumDataTypes.Long:
                        noOfWords = 2;
                        uint data = Get32BitValue(oprnd1, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.IndirectValue);
                        Set32BitValue(oprnd2, data, simulatorPLC, EnumOperandTypes.IndirectValue);
                        break;
                }
                // For example, Long data with only flag 0 set and a repCount of 3 reads three
                // successive word pairs into the same destination, so the last one remains.
                if (repeatFlags[0])
                {
                    if (oprnd1.IsBitTypeOperand())
                    {
                        oprnd1.IncrementWordAddress(noOfWords);
                    }
                    else
                    {
                        oprnd1.IncrementOperand((uint)noOfWords);
                    }
                }
                if (repeatFlags[1])
                {
                    if (oprnd2.IsBitTypeOperand())
                    {
                        oprnd2.IncrementWordAddress(noOfWords);
                    }
                    else
                    {
                        oprnd2.IncrementOperand((uint)noOfWords);
                    }
                }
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
