/*
 * Simulates word, double-word and float move instructions, and for the CML coil type moves the
 * bitwise complement of the source instead. When the top of the calculation register is set, it
 * copies the first operand to the second, repeated as many times as a constant third operand
 * gives. After each pass it advances the source and destination only if SetRepeatFlag has set
 * their flags. Float values are checked after any complement, and invalid ones are rejected with
 * an error instead of being written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WindLDR.DataClasses.Online;

using GlobalFunctions = WindLDR.Globals.Functions.GlobalFunctions;
using Enums = WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimMove : InstructionImpl
    {
        /// <summary>
        /// repeatFlags[0] is for Source operand
        /// repeatFlags[1] is for Destination operand
        /// </summary>
        List<bool> repeatFlags;

        public SimMove()
        {
            // Both flags start false, so the operands stay fixed until SetRepeatFlag enables them.
            repeatFlags = new List<bool>();
            repeatFlags.Add(false);
            repeatFlags.Add(false);
        }

        public SimMove(Parameter parameter)
            : base (parameter)
        {
            repeatFlags = new List<bool>();
            repeatFlags.Add(false);
            repeatFlags.Add(false);
        }

        public override void Execute(SimPLC simulatorPLC)
        {
            if (!simulatorPLC.GetCalcRegister().Top())
                return;

            MonitorOperand mopSource = m_Parameter.GetOperand(0);
            MonitorOperand mopDest = m_Parameter.GetOperand(1);
            // The repeat operand is optional; without it, or when it is not a constant, exactly
            // one pass is made.
            MonitorOperand mopRp = m_Parameter.OperandCount > 2 ? m_Parameter.GetOperand(2) : null;
            Int32 iRepeatCount = 1;

            if ((object)mopRp != null && mopRp.OperandType == Enums.EnumOperandTypes.DividbleShift_BIT_CONSTANT)
                iRepeatCount = Convert.ToInt32(mopRp.OperandString);

            for (int i = 0; i < iRepeatCount; i++)
            {
                int iSrcInc = 0;
                int iDstInc = 0;

                switch (m_Parameter.DataType)
                {
                    case Enums.EnumDataTypes.Integer:
                    case Globals.Enums.EnumDataTypes.Word:
                        iSrcInc = iDstInc = 1;
                        UInt16 usInSrc = Get16BitValue(mopSource, m_Parameter.DataType, simulatorPLC, Enums.EnumOperandTypes.Constant);
                        if (m_Parameter.CoilType == PLCHexCodes.CML)
                        {
                            // CML inverts every bit, for example 0x00FF becomes 0xFF00.
                            usInSrc = (UInt16)(~usInSrc);
                        }

                        Set16BitValue(mopDest, usInSrc, simulatorPLC, Enums.EnumOperandTypes.INT32_OPERAND_MOD); 
                        break;

                    case Enums.EnumDataTypes.Long:
                    case Enums.EnumDataTypes.Double:
                        // An operand of this type advances by one step per pass, while other
                        // operands advance by two words.
                        iSrcInc = mopSource.OperandType == Enums.EnumOperandTypes.IntSpecialInternalRelay ? 1 : 2;
                        iDstInc = mopDest.OperandType == Enums.EnumOperandTypes.IntSpecialInternalRelay ? 1 : 2;
                        UInt32 uiInSrc = Get32BitValue(mopSource, m_Parameter.DataType, simulatorPLC, Enums.EnumOperandTypes.Constant);
                        if (m_Parameter.CoilType == PLCHexCodes.CML)
                        {
                            uiInSrc = (~uiInSrc);
                        }

                        //don't need to check repeatFlags;
                        Set32BitValue(mopDest, uiInSrc, simulatorPLC, Enums.EnumOperandTypes.INT32_OPERAND_MOD); 
                        break;

                    case Enums.EnumDataTypes.Float:
                        iSrcInc = iDstInc = 2;
                        UInt32 uiRealSrc = Get32BitValue(mopSource, m_Parameter.DataType, simulatorPLC, Enums.EnumOperandTypes.Constant);
                        if (m_Parameter.CoilType == PLCHexCodes.CML)
                        {
                            // Complementing a float's raw bits can produce a pattern that the
                            // validity check below rejects.
                            uiRealSrc = (~uiRealSrc);
                        }

                        float flRealSrc = BitConverter.ToSingle(BitConverter.GetBytes(uiRealSrc), 0);
                        // An invalid value raises an error and leaves the destination unchanged
                        // for this pass, but the operands still advance if flagged.
                        if (GlobalFunctions.IsValidFloatValue(flRealSrc))
                        {
                            //don't need to check repeatFlags;
                            Set32BitValue(mopDest, uiRealSrc, simulatorPLC, Enums.EnumOperandTypes.INT32_OPERAND_MOD);
                        }
                        else
                        {
                            simulatorPLC.UserProgramExecutionEror((int)Enums.EnumATSpecialFunctionErrorCodes.NOT_A_NUMBER);
                        }

                        break;
                }

                if (repeatFlags[0])
                {
                    // Bit-type operands are moved with IncrementWordAddress and all others with
                    // IncrementOperand, by the same step.
                    if (mopSource.IsBitTypeOperand())
                    {
                        mopSource.IncrementWordAddress(iSrcInc);
                    }
                    else
                    {
                        mopSource.IncrementOperand((uint)iSrcInc);
                    }
                }

                if (repeatFlags[1])
                {
                    if (mopDest.IsBitTypeOperand())
                    {
                        mopDest.IncrementWordAddress(iDstInc);
                    }
                    else
                    {
                        mopDest.IncrementOperand((uint)iDstInc);
                    }
                }
            }
        }

        /// <summary>
        /// Added for Repeat operand handling. Assumes Repeat Flags are set to zero in constructor.
        /// </summary>
        /// <param name="operandNumber">The operand for which to set the Repeat flag (0-index).</param>
        /// <param name="flag">True for setting Repeat flag, false otherwise.</param>
        public void SetRepeatFlag(int operandNumber, bool flag)
        {
            // Indexes beyond the two stored flags are ignored.
            if (operandNumber < repeatFlags.Count)
                repeatFlags[operandNumber] = flag;
        }
    }
}
