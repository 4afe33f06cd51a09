/*
 * Reads and clears operand data held in backup device memory, and copies bit states from the
 * input-point device to the input-relay device and from the output-relay device to the
 * output-point device. Each method first resolves the operand type to an OperandBackupDevice
 * through GetDevice, which takes the allocation number by ref and may rewrite it before use. Word
 * reads are built on byte reads. The bulk clear walks a fixed set of operand types.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.DialogManager
{
    public partial class OperandDataEditDialog : System.Windows.Forms.Form
    {
        private partial class OperandBackupDeviceMemory
        {
            /// <summary>
            /// For Unused and non-bit operand types the start address is the allocation number
            /// times two, so allocation 5 begins at byte 10. Bit types take their address from the
            /// device's own bit-address conversion. In both cases dataSize is passed on unchanged.
            /// </summary>
            public bool ReadNByte(EnumOperandTypes operandType, int allocationNumber, int dataSize, List<Byte> lstData)
            {
                OperandBackupDevice device = GetDevice(operandType, ref allocationNumber);
                if (EnumOperandTypes.Unused == operandType ||
                    (!GlobalFunctions.IsBitTypeOperand(operandType)))
                {
                    return device.ReadNByte(allocationNumber * 2, dataSize, lstData);
                }
                else
                {
                    return device.ReadNByte(device.GetBitAddressFromOperandAddress(allocationNumber), dataSize, lstData);
                }
            }

            public bool ReadNWord(EnumOperandTypes operandType, int allocationNumber, int dataSize, List<UInt16> lstData)
            {
                List<Byte> lstResult = new List<Byte>();

                // Two bytes are requested per word, so 3 words read 6 bytes. Results are appended
                // to lstData, and nothing is added when the byte read fails.
                bool bRet = ReadNByte(operandType, allocationNumber, dataSize * 2, lstResult);

                if (bRet)
                {
                    for (int i = 0; i < dataSize; i++)
                    {
                        // Each word is built from a byte pair with the later byte passed first, so
                        // the first word comes from bytes 1 and 0.
                        lstData.Add(GlobalFunctions.MakeWord(lstResult[i * 2 + 1], lstResult[i * 2]));
                    }
                }

                return bRet;
            }

            public void ClearOperandData(EnumOperandTypes operandType)
            {
                // Allocation number 0 only serves to select the device; the argument-less
                // ClearData is then used.
                int iAllocationNumber = 0;
                OperandBackupDevice device = GetDevice(operandType, ref iAllocationNumber);

                device.ClearData();
            }

            public void ClearOperandData(EnumOperandTypes operandType, int allocationNumberFrom, int allocationNumberTo)
            {
                // Both bounds go through GetDevice, so each is converted by ref before the range
                // is cleared on the device chosen for the first bound.
                OperandBackupDevice device = GetDevice(operandType, ref allocationNumberFrom);
                OperandBackupDevice deviceLast = GetDevice(operandType, ref allocationNumberTo);

                device.ClearData(allocationNumberFrom, allocationNumberTo);
            }

            public void InputRefresh()
            {
                int iAllocationNumber = 0;
                // Both lookups share one allocation variable, so any change GetDevice makes on the
                // first call carries into the second.
                OperandBackupDevice deviceI = GetDevice(EnumOperandTypes.INPUT_POINT, ref iAllocationNumber);
                OperandBackupDevice deviceX = GetDevice(EnumOperandTypes.InputRelay, ref iAllocationNumber);

                // Copies 16 * 40 = 640 bits, index for index, from the input-point device into the
                // input-relay device.
                for (int i = 0; i < 16 * 40; i++)
                {
                    bool bValue = deviceI.ReadBit(i);
                    deviceX.WriteBit(i, Convert.ToByte(bValue));
                }
            }

            public void OutputRefresh()
            {
                int iAllocationNumber = 0;
                OperandBackupDevice deviceO = GetDevice(EnumOperandTypes.OUTPUT_POINT, ref iAllocationNumber);
                OperandBackupDevice deviceY = GetDevice(EnumOperandTypes.OutputRelay, ref iAllocationNumber);

                // The copy runs the other way from InputRefresh: 640 bits from the output-relay
                // device into the output-point device.
                for (int i = 0; i < 16 * 40; i++)
                {
                    bool bValue = deviceY.ReadBit(i);
                    deviceO.WriteBit(i, Convert.ToByte(bValue));
                }
            }

            public void ClearAllOperandData()
            {
                int iAllocationNumber = 0;

                OperandBackupDevice deviceX = GetDevice(EnumOperandTypes.InputRelay, ref iAllocationNumber);
                deviceX.ClearData();

                OperandBackupDevice deviceY = GetDevice(EnumOperandTypes.OutputRelay, ref iAllocationNumber);
                deviceY.ClearData();

                OperandBackupDevice deviceR = GetDevice(EnumOperandTypes.ShiftRegister, ref iAllocationNumber);
                deviceR.ClearData();


                OperandBackupDevice deviceD = GetDevice(EnumOperandTypes.DataRegister, ref iAllocationNumber);
                deviceD.ClearData();

                OperandBackupDevice deviceC = GetDevice(EnumOperandTypes.Counter, ref iAllocationNumber);
                deviceC.ClearData();

                OperandBackupDevice deviceTA = GetDevice(EnumOperandTypes.TIME_VALUE, ref iAllocationNumber);
                deviceTA.ClearData();

                OperandBackupDevice deviceCA = GetDevice(EnumOperandTypes.COUNTER_VALUE_BYTE, ref iAllocationNumber);
                deviceCA.ClearData();

                OperandBackupDevice deviceCTA = GetDevice(EnumOperandTypes.COUNTER_VALUE_WORD, ref iAllocationNumber);
                deviceCTA.ClearData();

                // CS is cleared in two ranges, 0–7999 and 10000–49999, so allocations 8000–9999
                // are not cleared here.
                ClearOperandData(EnumOperandTypes.CS, 0, 7999);
                ClearOperandData(EnumOperandTypes.CS, 10000, 49999);

                OperandBackupDevice deviceU = GetDevice(EnumOperandTypes.SYSTEM_REGISTER, ref iAllocationNumber);
                deviceU.ClearData();
            }
        }
    }
}
