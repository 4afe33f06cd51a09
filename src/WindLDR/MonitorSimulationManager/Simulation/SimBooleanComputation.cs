/*
 * Simulates the word-wise AND, OR and XOR instructions. When the top of the calculation register
 * is ON, it reads two source operands, combines them with the operation chosen by the coil type,
 * and writes the result to a third operand. It can repeat this a constant number of times. After
 * each pass, an operand whose repeat flag was set through SetRepeatFlag moves forward by the width
 * of the data type. Flags must be set before Execute, or every pass reads and writes the same
 * devices.
 */
#region Using Directives

using System;
using System.Collections.Generic;

using WindLDR.Globals.Enums;
using WindLDR.DataClasses.Online;

#endregion

namespace WindLDR.MonitorSimulationManager.Simulation
{
    //
    //  Boolean Computation(WAND,WOR,WXOR) SIM Class
    //
    #region SimBooleanComputation

    internal class SimBooleanComputation : InstructionImpl
    {
        /// <summary>
        /// Entry i is set when operand i advances on each repetition. Entries default to false, so
        /// the same devices are reused every time.
        /// </summary>
        private List<bool> repeatFlags;
        #region Constructor

        public SimBooleanComputation()
            : base()
        {
            // One flag for each of the two sources and the destination, indexed 0, 1 and 2 in the
            // same order Execute uses.
            repeatFlags = new List<bool>();
            repeatFlags.Add(false);
            repeatFlags.Add(false);
            repeatFlags.Add(false);
        }

        /// <summary>
        /// Builds the same three-entry flag list as the parameterless constructor, so Execute can
        /// index all three entries whichever constructor was used.
        /// </summary>
        public SimBooleanComputation(Parameter parameter)
            : base(parameter)
        {
            repeatFlags = new List<bool>();
            repeatFlags.Add(false);
            repeatFlags.Add(false);
            repeatFlags.Add(false);
        }

        #endregion

        #region Simulator Execution

        public override void Execute(SimPLC simulatorPLC)
        {
            // With the condition OFF, nothing is read or written and no operand moves.
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }

            //
            // Get Operands
            //
            MonitorOperand operand1 = m_Parameter.GetOperand(0);
            MonitorOperand operand2 = m_Parameter.GetOperand(1);
            MonitorOperand operand3 = m_Parameter.GetOperand(2);
            // The fourth operand may be absent, which is why it is null-checked before use.
            MonitorOperand nOperand = m_Parameter.GetOperand(3);

            // The repeat count is used only when it is a constant; otherwise the operation runs
            // once.
            int nValue = 1;
            if (nOperand != null && nOperand.OperandType == EnumOperandTypes.Constant)
            {
                // The constant's text is parsed as an integer. For example, "3" gives three
                // passes, while 0 or a negative count skips the loop, so nothing is written.
                nValue = Convert.ToInt32(nOperand.OperandString);
            }

            // Each pass uses the operands at their current addresses, which the increments at the
            // end of the previous pass have already moved.
            for (int i = 0; i < nValue; i++)
            {
                int incrementSize = 0;

                // Only DEC and DecDW are computed. For any other type nothing is written and the
                // increment size stays 0.
                switch (m_Parameter.DataType)
                {
                    case EnumDataTypes.DEC:
                        {
                            //
                            // Get value from operand
                            //
                            incrementSize = 1;
                            // Sources are read with the External device type and the result is
                            // written with Internal, the same split the 32-bit case uses.
                            UInt16 decValueOfOperand1 = Get16BitValue(operand1, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.External);
                            UInt16 decValueOfOperand2 = Get16BitValue(operand2, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.External);

                            // The coil type alone selects AND, OR or XOR.
                            UInt16 returnValue = WordLogicalOperations(decValueOfOperand1, decValueOfOperand2, m_Parameter.CoilType);

                            Set16BitValue(operand3, returnValue, simulatorPLC, EnumOperandTypes.Internal);
                            break;
                        }
                    case EnumDataTypes.DECD:
                        {
                            //
                            // Get value from operand
                            //
                            incrementSize = 2;
                            // Each 32-bit operand spans two words, which is why the increment size
                            // is 2 here.
                            UInt32 decValueOfOperand1 = Get32BitValue(operand1, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.External);
                            UInt32 decValueOfOperand2 = Get32BitValue(operand2, m_Parameter.DataType, simulatorPLC, EnumOperandTypes.External);
                            UInt32 returnValue = DoubleWordLogicalOperations(decValueOfOperand1, decValueOfOperand2, m_Parameter.CoilType);
                            Set32BitValue(operand3, returnValue, simulatorPLC, EnumOperandTypes.Internal);
                            break;
                        }
                }

                // Increment devices
                if (repeatFlags[0])
                {
                    // Bit operands advance by whole words, and word operands by one or two
                    // registers.
                    if (operand1.IsBitTypeOperand())
                    {
                        // When the data type matched neither case, the increment is 0 and the
                        // operand stays where it is.
                        operand1.IncrementWordAddress(incrementSize);
                    }
                    else
                    {
                        operand1.IncrementOperand((uint)incrementSize);
                    }
                }

                // Increment devices
                if (repeatFlags[1])
                {
                    if (operand2.IsBitTypeOperand())
                    {
                        // Source 2 follows the same advance rule as source 1.
                        operand2.IncrementWordAddress(incrementSize);
                    }
                    else
                    {
                        operand2.IncrementOperand((uint)incrementSize);
                    }
                }

                // Increment devices
                if (repeatFlags[2])
                {
                    if (operand3.IsBitTypeOperand())
                    {
                        // The destination follows the same rule, so a repeated run writes
                        // consecutive results.
                        operand3.IncrementWordAddress(incrementSize);
                    }
                    else
                    {
                        operand3.IncrementOperand((uint)incrementSize);
                    }
                }
            }
        }

        /// <summary>
        /// For example, with 0x00FF and 0x0F0F, WAND gives 0x000F, WOR gives 0x0FFF and WXOR gives
        /// 0x0FF0.
        /// </summary>
        private UInt16 WordLogicalOperations(UInt16 lhs, UInt16 rhs, int coilTypeCode)
        {
            UInt16 retVal = 0;
            // An unknown coil type returns 0.
            switch (coilTypeCode)
            {
                case CoilType.WAND:
                    retVal = (UInt16)(lhs & rhs);
                    break;

                case CoilType.WOR:
                    retVal = (UInt16)(lhs | rhs);
                    break;

                case CoilType.WXOR:
                    retVal = (UInt16)(lhs ^ rhs);
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Same rules as the 16-bit version applied to 32 bits, and an unknown coil type also
        /// returns 0.
        /// </summary>
        private UInt32 DoubleWordLogicalOperations(UInt32 lhs, UInt32 rhs, int coilTypeCode)
        {
            UInt32 retVal = 0;
            switch (coilTypeCode)
            {
                case CoilType.WAND:
                    retVal = (lhs & rhs);
                    break;

                case CoilType.WOR:
                    retVal = (lhs | rhs);
                    break;

                case CoilType.WXOR:
                    retVal = (lhs ^ rhs);
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Operand numbers 0, 1 and 2 set the flags for source 1, source 2 and the destination.
        /// </summary>
        public void SetRepeatFlag(int operandNumber, bool flag)
        {
            // Operand numbers past the last flag are ignored.
            if (operandNumber < repeatFlags.Count)
            {
                repeatFlags[operandNumber] = flag;
            }
        }

        #endregion
    }
    #endregion
}
