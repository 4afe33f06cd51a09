using System;
using System.Collections.Generic;

using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;


namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimTransmit : SimCommunication
    {
        #region constants
        /// <summary>
        /// The upper nibble of Status holds the user protocol state (0 idle, 0x10 sending, 0x20
        /// abnormal, 0x40 done); the lower nibble marks maintenance use.
        /// </summary>
        private const int USER_PROTOCOL_QUEUE_STATUS = 0xF0;
        private const int MAINTENANCE_PROTOCOL_QUEUE_STATUS = 0x0F;
        #endregion

        #region constructors
        public SimTransmit() : base() { }
        public SimTransmit(Parameter parameter, UserCommunicationParam userCommParam) : base(parameter, userCommParam) { }
        #endregion

        #region Execute
        //	If the transmission is complete, set the bits corresponding to the instruction output Txd completion flag and the bits
        //	specified by the upper bit 1st time-out error result, and clear the queue.

        //	If it is completed abnormally, set the bit of the complete output of the Txd command and the bit designated in the register,
        //	and clear the queue.

        //	For completion abnormally, the error contents are set at the transmission situation DR.
        //	When receiving desired, the received byte count is set at DR setting number following the transmission status DR
        //	designation to notify the PLC. For that purpose, the Rxd instruction must reference the transmit status DR of the Rxd
        //	instruction as a set number after automatically referencing the transmit status DR of the Txd instruction (function).
        //	The same process is performed for Rxd instructions.

        public override void Execute(SimPLC simPLC)
        {
            if (simPLC.SimulatedPortNo != UserCommParam.PortNo)
            {
                return; // should not happen
            }

            MonitorOperand nAllocationNumberOut = m_Parameter.GetOperand(0);    // If R: Txd completed normally, or completed normally (set only once)
            MonitorOperand nAllocationNumberStatusDR = m_Parameter.GetOperand(1);   // Send situation is returned to SV

            MonitorOperand nAllocationNumberSentDR = m_Parameter.GetOperand(1);
            nAllocationNumberSentDR.IncrementWordAddress(1); // Number of bytes transmitted to DR SV


            // Check if PLC is using flash drive as device and if the file in the device is locked
            if (simPLC.IsOperatingInterruptProg())
            {
                // ERR 4102 – Main CPU error (An attempt has been made to access a flash drive that is write protected)
                simPLC.UserProgramExecutionEror(18);
                simPLC.GetCalcRegister().AND(false);
                return;
            }

            // Make sure PLC is set as user communication
            if (simPLC.GetCommunicationProtocolType() != 1)
            {
                // If it is not in user communication mode, the communication procedure is in error
                Set16BitValue(nAllocationNumberStatusDR, USER_COM_ERR_15, simPLC);
                return;
            }

            UserProtocolQueue transmitQueue = null;

            int txdListCount = simPLC.TxdList.Count;
            bool bFound = false;
            for (int i = 0; i < txdListCount; i++)
            {
                UserProtocolQueue queue = simPLC.TxdList[i];
                if (queue == null)
                {
                    continue;
                }
                if (queue.StatusDR == nAllocationNumberStatusDR.AllocationNumber)
                {
                    transmitQueue = queue;
                    bFound = true;
                    break;
                }
            }
            // A new transmit starts only on a rising input and when no queue already uses this
            // status register.
            if ((bFound == false) && (simPLC.GetCalcRegister().Top()))
            {
                // Up to five transmits may be queued; a sixth reports the queue-full code.
                if (txdListCount >= 5)
                {
                    // If the communication queue is full
                    Set16BitValue(nAllocationNumberStatusDR, USER_COM_ERR_1, simPLC);         // communication queue is full error code
                }
                else
                {
                    transmitQueue = new UserProtocolQueue(UserCommParam.PortNo);
                    simPLC.TxdList.Add(transmitQueue);
                }
            }

            if (transmitQueue == null)
            {
                return; // do nothing
            }

            switch (transmitQueue.Status & USER_PROTOCOL_QUEUE_STATUS)
            {
                case 0:

                    // If the queue was used for maintenance communication
                    if ((transmitQueue.Status & MAINTENANCE_PROTOCOL_QUEUE_STATUS) != 0)
                    {
                        // Do nothing
                        break;
                    }

                    transmitQueue.StatusDR = nAllocationNumberStatusDR.AllocationNumber;
                    transmitQueue.CounterDR = nAllocationNumberSentDR.AllocationNumber;

                    CreateTxdData(simPLC, transmitQueue, UserCommParam.Data, UserCommParam.Data.Count);
                    transmitQueue.Status = 0x10;

                    Set16BitValue(nAllocationNumberStatusDR, (ushort)transmitQueue.Status, simPLC);
                    Set16BitValue(nAllocationNumberSentDR, 0, simPLC);
                    break;
                // When sending is done, the completion bit is set and the byte count is written.
                // Only then is the queue removed, so the next rising input starts a new transmit.
                case 0x40:
                    simPLC.WriteOneBitOperand(nAllocationNumberOut.OperandType, nAllocationNumberOut.AllocationNumber, true);
                    Set16BitValue(nAllocationNumberStatusDR, (ushort)transmitQueue.Status, simPLC);
                    Set16BitValue(nAllocationNumberSentDR, (ushort)transmitQueue.GetDataLength(), simPLC);
                    simPLC.TxdList.Remove(transmitQueue);
                    break;

                case 0x10:  // Still sending; wait for completion
                    break;

                default:    // All other errors should be hadled this way
                    // Any other state is reported as abnormal (0x20) and the queue stays, so this
                    // status register blocks new transmits.
                    if ((transmitQueue.Status & USER_PROTOCOL_QUEUE_STATUS) != 0x20)
                    {
                        transmitQueue.Status = 0x20;  // Transmission was abnormal
                    }
                    Set16BitValue(nAllocationNumberStatusDR, (ushort)transmitQueue.Status, simPLC);  // this should be error code
                    break;
            }
        }
        #endregion

        #region CreateTxdData
        /// <summary>
        /// Expands the format into bytes to send. Bit 0x80 marks a data register entry; otherwise
        /// the upper nibble picks a constant or a BCC. Each branch moves index to the last byte of
        /// its entry before the loop adds one.
        /// </summary>
        private void CreateTxdData(SimPLC simPLC, UserProtocolQueue sendQueue, List<byte> dataBytes, int blocks)
        {
            for (int index = 0; index < blocks; index++)
            {
                if ((dataBytes[index] & 0x80) == 0)
                {
                    // Branch by Txd format
                    switch (dataBytes[index] & USER_PROTOCOL_QUEUE_STATUS)
                    {
                        // Constant format specifier
                        case 0x10:
                            sendQueue.AddData(dataBytes[index + 1]);    // Copy the number of bytes constant to the queue
                            index++;
                            break;
                        case 0x20:
                            index = BCCDataToBuff(sendQueue, dataBytes, index);
                            break;
                        default:
                            index++;    // Unknown processing
                            break;
                    }
                }
                else
                {
                    // Other processing (interpreted as DT/LD designation)
                    index = IndirectDataToBuff(simPLC, sendQueue, dataBytes, index);
                }
            }
        }

        private int IndirectDataToBuff(SimPLC simPLC, UserProtocolQueue sendQueue, List<byte> dataBytes, int index)
        {
            // Each block converts one word starting at the register in format bytes 2 and 3, and
            // the register then advances.
            MonitorOperand operand = new MonitorOperand("D" + GlobalFunctions.MakeWord(dataBytes[index + 2], dataBytes[index + 3]));
            int blocks = dataBytes[index] & 0x7F;
            for (int block = 0; block < blocks; block++)
            {
                byte[] resultBytes = new byte[5];

                // Read the data from the operand
                ushort data = Get16BitValue(operand, EnumDataTypes.Word, simPLC);

                switch (dataBytes[index + 1] & USER_PROTOCOL_QUEUE_STATUS)
                {
                    case 0x00: // Convert to ASCII code
                        BinAsciiWork(resultBytes, data);
                        break;
                    case 0x10: // BCD to ASCII code conversion
                        BinBcdAsciiWork(resultBytes, data);
                        break;
                    case 0x20: // transfer the contents as is
                        NoTransferWork(resultBytes, data);
                        break;
                }
                // Bits 0 to 2 of the second format byte give the digit count, 0 to 7. Counts above
                // 5 would index past the five-byte buffer.
                WorkToBuff(sendQueue, resultBytes, (byte)(dataBytes[index + 1] & 0x07));
                operand.IncrementWordAddress(1);
            }
            // Moves to the last byte of the four-byte entry; this keeps the step at four bytes
            // even where the receive side uses eight.
            return index + 3;
        }

        /// <summary>
        /// The BCC covers everything queued so far from the 1-based BccStart, so it must come after
        /// the data it checks.
        /// </summary>
        private int BCCDataToBuff(UserProtocolQueue sendQueue, List<byte> dataBytes, int index)
        {	//	When the BCC processing is finished, convert the BCC total value to the format specified by the format
            UInt16 bccWork = 0;

            // get BCC from rest of the queue
            int calculationIndex = UserCommParam.BccStart - 1;
            if (UserCommParam.BccModbus)
            {
                if (UserCommParam.BccTwocomp)
                {
                    // BCC calculation for MODBUS by adding together the ASCII codes and taking 2's complement
                    for (int i = calculationIndex; i < sendQueue.GetDataLength(); )
                    {
                        // multiply buffer[i] with 16 and add it to bccWork
                        byte data = sendQueue.GetData(i++);
                        // Two ASCII hex digits make one byte, e.g. "3A" gives 0x3A. An odd byte
                        // count reads one byte past the end.
                        byte currentByte = (byte)(((((data) < 0x40) ? (data & 0xF) : ((data & 0xF) + 9)) << 4));
                        data = sendQueue.GetData(i++);
                        byte currentByte2 = (byte)(((data) < 0x40) ? (data & 0xF) : ((data & 0xF) + 9));
                        bccWork += (UInt16)(currentByte | currentByte2);
                    }
                    //	Take 2's complement
                    bccWork = (UInt16)(~bccWork + 1);
                }
                else
                {
                    // BCC calculation for MODBUS using Cyclic Redundancy Check
                    bccWork = 0xFFFF;
                    for (int i = calculationIndex; i < sendQueue.GetDataLength(); i++)
                    {
                        bccWork ^= sendQueue.GetData(i);
                        for (int j = 0; j < 8; j++)
                        {
                            if ((bccWork & 0x01) != 0)
                            {
                                bccWork = (UInt16)((bccWork >> 1) ^ 0xA001);
                            }
                            else
                            {
                                bccWork >>= 1;
                            }
                        }
                    }
                    //	Change upper and lower bytes
                    bccWork = (UInt16)((bccWork << 8) & 0xFF00 | (bccWork >> 8) & 0xFF);
                }
            }
            else
            {
                bccWork = 0;
                if (UserCommParam.BccAdd)
                {
                    // Add BCC 
                    for (int i = calculationIndex; i < sendQueue.GetDataLength(); i++)
                    {
                        bccWork += (UInt16)sendQueue.GetData(i);
                    }
                    if (UserCommParam.BccTwocomp)
                    {
                        //	Take 2's complement
                        bccWork = (UInt16)(~bccWork + 1);
                    }
                }
                else
                {	// Exclusive OR BCC  
                    for (int i = calculationIndex; i < sendQueue.GetDataLength(); i++)
                    {
                        bccWork ^= (UInt16)sendQueue.GetData(i);
                    }
                }
            }

            byte[] resulthBytes = new byte[5];
            // BCC output  
            if ((dataBytes[index + 1] & USER_PROTOCOL_QUEUE_STATUS) == 0)
            {
                // write with ascii
                BinAsciiWork(resulthBytes, bccWork);
            }
            else
            {
                // write binary
                NoTransferWork(resulthBytes, bccWork);
            }
            WorkToBuff(sendQueue, resulthBytes, (byte)(dataBytes[index + 1] & 7));
            return index + 1;
        }
        #endregion

        #region WorkToBuff
        /// <summary>
        /// Digits are stored least significant first, e.g. 0x01AB gives "BA100"; WorkToBuff sends
        /// them in reverse.
        /// </summary>
        private void BinAsciiWork(byte[] buffer, ushort data)
        {
            for (int i = 0; i < 5; i++)
            {
                uint workWord = (uint)((data) & 0xF);
                if (workWord <= 9)
                {
                    workWord += (UInt32)0x30;
                }
                else
                {
                    workWord += (UInt32)0x37;
                }

                try
                {
                    buffer[i] = (byte)workWord;
                }
                catch { };
                data >>= 4; // / 16
            }
        }

        /// <summary>
        /// Decimal digits are stored least significant first, e.g. 1234 gives "43210".
        /// </summary>
        private void BinBcdAsciiWork(byte[] buffer, ushort data)
        {
            UInt32 k = 1;
            try
            {
                for (int i = 0; i < 5; i++)
                {
                    uint workWord = (data) / k;
                    workWord %= 10;
                    buffer[i] = (byte)(workWord | 0x30);
                    k *= 10;
                }
            }
            catch { };
        }

        /// <summary>
        /// Bytes are stored low first, so two digits of 0x1234 send 0x12 then 0x34.
        /// </summary>
        private void NoTransferWork(byte[] buffer, ushort data)
        {
            try
            {
                for (int i = 0; i < 5; i++)
                {
                    uint workWord = (uint)((data) & 0xFF);

                    buffer[i] = (byte)(workWord);
                    data >>= 8;
                }
            }
            catch { };
        }

        /// <summary>
        /// Sends the lowest keta entries in reverse, so the most significant digit goes first; a
        /// keta of 0 adds nothing.
        /// </summary>
        private void WorkToBuff(UserProtocolQueue sendQueue, byte[] buffer, byte keta)
        {
            for (int i = keta - 1; i != -1; i--)
            {
                sendQueue.AddData(buffer[i]);
            }
        }
        #endregion
    }


}
