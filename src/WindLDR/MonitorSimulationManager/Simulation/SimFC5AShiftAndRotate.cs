/*
 * Simulates a bit shift register over NB consecutive bits starting at the first operand, which may
 * be a bit device or bits inside a word device. When the top of the calculation register is set,
 * it reads the input bit to shift in, NB and the shift distance. It checks that NB bits fit in the
 * device (error 1) and that NB is at least 1 and the distance is 1–15. LeftShiftRegisterWithExt
 * moves bits toward higher offsets and every other coil type toward lower offsets. The last bit
 * pushed out goes to system bit 8003 and the vacated offsets take the input bit.
 */
using System;

using MonitorSimulationManager.Simulation;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    //
    //  Bit shift/ Bit rotate SIM Class of FC5A
    //
    #region SimFC5AShiftAndRotate

    internal class SimFC5AShiftAndRotate : InstructionImpl
    {
        private const int NB_MIN = 1;
        private const int NB_MAX = 0xFFFF;
        private const int BITS_MIN = 1;
        private const int BITS_MAX = 15;

        #region Constructor

        public SimFC5AShiftAndRotate()
            : base()
        {
        }

        public SimFC5AShiftAndRotate(Parameter parameter)
            : base(parameter)
        {
        }

        #endregion

        #region Simulation Execution

        public override void Execute(SimPLC simulatorPLC)
        {
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }
            MonitorOperand bitDevice = m_Parameter.GetOperand(0);
            MonitorOperand inputCondOper = m_Parameter.GetOperand(1);
            MonitorOperand numOperand = m_Parameter.GetOperand(2);
            MonitorOperand bitsOperand = m_Parameter.GetOperand(3);

            bool status = GetOneBitValue(inputCondOper, simulatorPLC);

            UInt16 noOfBits = Get16BitValue(numOperand, EnumDataTypes.DEC, simulatorPLC, EnumOperandTypes.External);
            UInt16 noOfShiftBits = Get16BitValue(bitsOperand, EnumDataTypes.DEC, simulatorPLC, EnumOperandTypes.External);

            // Decides the addressing for every read and write below: bit devices are reached by
            // copying the operand and advancing it, word devices by passing a bit offset within
            // the word area.
            bool isBitDevice = GlobalFunctions.IsBitDevice(bitDevice.OperandString);

            // The device check runs before the NB range check and is given NB-1, the highest bit
            // offset the shift touches.
            if (!bitDevice.IsValidOperandRange(EnumDataTypes.Bit, noOfBits - 1))
            {
                // ROUTINE FAULT Error
                simulatorPLC.UserProgramExecutionEror(1); // error code 1
                return;
            }

            // NB, Ta, Tb Range Check
            if (noOfBits < NB_MIN || noOfShiftBits < BITS_MIN || BITS_MAX < noOfShiftBits)
            {
                simulatorPLC.UserProgramExecutionEror((int)ErrorCode.ShiftRegOperandOutOfRangeError);
                return;
            }

            // When the distance exceeds NB every bit is pushed out, so the whole range and system
            // bit 8003 all take the input bit; with NB=2 and distance 5, offsets 0 and 1 are set.
            if (noOfBits < noOfShiftBits)
            {
                // Bit Shift Op.
                simulatorPLC.WriteOneBitOperand(EnumOperandTypes.SystemBit, 8003, status);

                for (UInt16 i = 0; i < noOfBits; i++)
                {
                    if (isBitDevice)
                    {
                        // A new operand is built for each offset because IncrementOperand changes
                        // the object it is called on.
                        MonitorOperand targetRelay = new MonitorOperand(bitDevice.OperandString);
                        targetRelay.IncrementOperand(i);
                        SetOneBitValue(targetRelay, status, simulatorPLC);
                    }
                    else
                    {
                        SetOneBitValueForWordDevice(bitDevice, simulatorPLC, i, status);
                    }
                }

                return;
            }
            //
            // For Left Shift with Ext
            //
            if ((UInt16)CoilType.LeftShiftRegisterWithExt == m_Parameter.CoilType)
            {
                // In a left shift the last bit to leave the range is the one at offset
                // NB-distance, and that bit is copied to system bit 8003.
                bool tmp;
                if (isBitDevice)
                {
                    MonitorOperand targetRelayTmp = new MonitorOperand(bitDevice.OperandString);
                    targetRelayTmp.IncrementOperand((uint)(noOfBits - noOfShiftBits));
                    tmp = GetOneBitValue(targetRelayTmp, simulatorPLC);
                }
                else
                {
                    tmp = GetOneBitValueForWordDevice(bitDevice, simulatorPLC, noOfBits - noOfShiftBits);
                }
                simulatorPLC.WriteOneBitOperand(EnumOperandTypes.SystemBit, 8003, tmp);

                // Copies run from the top offset down so each source is read before it is
                // overwritten; with NB=8 and distance 3, offset 7 takes 4, 6 takes 3, down to 3
                // taking 0.
                for (UInt16 i = 0; i < noOfBits - noOfShiftBits; i++)
                {
                    if (isBitDevice)
                    {
                        MonitorOperand targetRelayTmp = new MonitorOperand(bitDevice.OperandString);
                        targetRelayTmp.IncrementOperand((uint)(noOfBits - noOfShiftBits - i - 1));
                        bool tmp2 = GetOneBitValue(targetRelayTmp, simulatorPLC);
                        MonitorOperand targetRelay = new MonitorOperand(bitDevice.OperandString);
                        targetRelay.IncrementOperand((uint)(noOfBits - i - 1));
                        SetOneBitValue(targetRelay, tmp2, simulatorPLC);
                    }
                    else
                    {
                        bool tmp2 = GetOneBitValueForWordDevice(bitDevice, simulatorPLC, noOfBits - noOfShiftBits - i - 1);
                        SetOneBitValueForWordDevice(bitDevice, simulatorPLC, noOfBits - i - 1, tmp2);
                    }
                }

                // The lowest distance offsets are refilled with the input bit, which is offsets
                // 0–2 in the example above.
                for (UInt16 i = 0; i < noOfShiftBits; i++)
                {
                    if (isBitDevice)
                    {
                        MonitorOperand targetRelay = new MonitorOperand(bitDevice.OperandString);
                        targetRelay.IncrementOperand(i);
                        SetOneBitValue(targetRelay, status, simulatorPLC);
                    }
                    else
                    {
                        SetOneBitValueForWordDevice(bitDevice, simulatorPLC, i, status);
                    }
                }

                return;
            }

            //
            // For Right Shift with Ext, Shift Left, Shift Right
            //
            bool tmp3;
            // In a shift toward lower offsets the bit at offset distance-1 leaves last and is
            // written to system bit 8003; with NB=8 and distance 3 that is offset 2.
            if (isBitDevice)
            {
                MonitorOperand targetRelayTmp = new MonitorOperand(bitDevice.OperandString);
                targetRelayTmp.IncrementOperand((uint)(noOfShiftBits - 1));
                tmp3 = GetOneBitValue(targetRelayTmp, simulatorPLC);
            }
            else
            {
                tmp3 = GetOneBitValueForWordDevice(bitDevice, simulatorPLC, noOfShiftBits - 1);
            }
            simulatorPLC.WriteOneBitOperand(EnumOperandTypes.SystemBit, 8003, tmp3);

            // Copies run upward so no source is overwritten before it is read: offset 0 takes 3, 1
            // takes 4, up to 4 taking 7.
            for (UInt16 i = 0; i < noOfBits - noOfShiftBits; i++)
            {
                if (isBitDevice)
                {
                    MonitorOperand targetRelayTmp = new MonitorOperand(bitDevice.OperandString);
                    targetRelayTmp.IncrementOperand((uint)(noOfShiftBits + i));
                    bool tmp3_tmp = GetOneBitValue(targetRelayTmp, simulatorPLC);
                    MonitorOperand targetRelay = new MonitorOperand(bitDevice.OperandString);
                    targetRelay.IncrementOperand(i);
                    SetOneBitValue(targetRelay, tmp3_tmp, simulatorPLC);
                }
                else
                {
                    bool tmp3_tmp = GetOneBitValueForWordDevice(bitDevice, simulatorPLC, noOfShiftBits + i);
                    SetOneBitValueForWordDevice(bitDevice, simulatorPLC, i, tmp3_tmp);
                }
            }

            // The top distance offsets, 5–7 in the example, are refilled with the input bit.
            for (UInt16 i = 0; i < noOfShiftBits; i++)
            {
                if (isBitDevice)
                {
                    MonitorOperand targetRelay = new MonitorOperand(bitDevice.OperandString);
                    targetRelay.IncrementOperand((uint)(noOfBits - noOfShiftBits + i));
                    SetOneBitValue(targetRelay, status, simulatorPLC);
                }
                else
                {
                    SetOneBitValueForWordDevice(bitDevice, simulatorPLC, noOfBits - noOfShiftBits + i, status);
                }
            }

            return;
        }

        #endregion
    }
    #endregion
}
