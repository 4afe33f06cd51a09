/*
 * Simulates the PLC's RXD user-communication receive instruction. Each time Execute runs, it finds
 * or creates the receive queue keyed by the status data register and moves it through its states.
 * When a receive starts, RxdPreProcess checks the format's start delimiter against the other
 * active receives, then records the start delimiters, the end delimiter and the count of fixed
 * trailing bytes. Once received data is waiting, AnalyzeReceivedData walks the format blocks in
 * step with the received bytes. It stores converted values into data registers, checks constants,
 * and accumulates and compares the BCC. Progress is shared through the queue's indices, error
 * status and BCC-detected flag, and through the simulated PLC's active-receive list.
 */
using System;
using System.Collections.Generic;

using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;


namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Keeps no receive state of its own: the instruction's operands come from m_Parameter, and the
    /// port, format bytes and BCC options come from UserCommParam.
    /// </summary>
    class SimReceive : SimCommunication
    {
        public SimReceive() : base() { }
        public SimReceive(Parameter parameter, UserCommunicationParam userCommParam) : base(parameter, userCommParam) { }

        #region Execute

        /// <summary>
        /// Implements the impact of the Rxd instruction execution on the PLC device.
        /// Checks for errors and calls processes that are appropriate for the
        /// different format data, i.e., constants, DT/LD and skip delimiter designation.
        /// </summary>
        /// <param name="simPLC"> The Simulated PLC object.  </param>
        public override void Execute(SimPLC simPLC)
        {
            if (simPLC.SimulatedPortNo != UserCommParam.PortNo)
            {
                // An instruction bound to another port is skipped, so only receives on the
                // simulated port run.
                return; // should not happen
            }

            MonitorOperand doneOut = m_Parameter.GetOperand(0); // R: If done, receiving data          Used for Set and Reset
            MonitorOperand status_DR = m_Parameter.GetOperand(1); // D: Transmission status is returned Used for writing

            // The received-byte counter is the word right after the status register, so each
            // receive uses two consecutive data registers.
            MonitorOperand received_DR = m_Parameter.GetOperand(1);
            received_DR.IncrementWordAddress(1); // D: Received number of bytes up to Endmark  Used for writing

            // Check if PLC is using flash drive as device and if the file in the device is locked
            if (simPLC.IsOperatingInterruptProg())
            {
                // ERR 4102 – Main CPU error (An attempt has been made to access a flash drive that is write protected)
                simPLC.UserProgramExecutionEror(18);
                // ANDs false into the calculation register, so the current logic result becomes
                // false.
                simPLC.GetCalcRegister().AND(false);
                return;
            }

            // Check if PLC is set to "user" communication.
            if (simPLC.GetCommunicationProtocolType() != 1)
            {
                // Communication does not work because there are no procedures that can be established on the specified communication port.
                Set16BitValue(status_DR, USER_COM_ERR_15, simPLC);
                // Without user protocol, the error code goes to the status register and no queue
                // is touched.
                return;
            }

            #region Determine Port No.

            // Determination of port No. usage, port assignment
            int portNoUsed;
            // Maps the port number to the special bit that, when on, cancels receives on that
            // port. FT1A types use ports 1 and 2, other types use ports 0 to 6, and any other
            // number falls back to the same bit as the first port.
            if (WindLDR.Globals.Functions.GlobalFunctions.IsFT1A(WindLDR.Globals.Functions.GlobalFunctions.PLCType))
            {
                switch (UserCommParam.PortNo)
                {
                    case 1:
                        portNoUsed = 8022;
                        break;
                    case 2:
                        portNoUsed = 8023;
                        break;
                    default:
                        portNoUsed = 8022;
                        break;
                }
            }
            else
            {
                switch (UserCommParam.PortNo)
                {
                    case 0:
                        portNoUsed = 8022;
                        break;
                    case 1:
                        portNoUsed = 8023;
                        break;
                    case 2:
                        portNoUsed = 8033;
                        break;
                    case 3:
                        portNoUsed = 8145;
                        break;
                    case 4:
                        portNoUsed = 8146;
                        break;
                    case 5:
                        portNoUsed = 8147;
                        break;
                    case 6:
                        portNoUsed = 8170;
                        break;
                    default:
                        portNoUsed = 8022;
                        break;
                }
            }

            #endregion

            // Check flag to undo communication
            if (simPLC.ReadBitOperand(EnumOperandTypes.SM_BIT, portNoUsed))
            {
                // Receive Cancel
                simPLC.ClearAllActiveRxd();
                // ClearAllActiveRxd above drops every active receive, not only this one; the
                // cancel code is then reported in this instruction's status register.
                Set16BitValue(status_DR, USER_COM_ERR_RXD_CANCEL, simPLC);
                return;
            }

            // The status register's allocation number is the key that ties an instruction to its
            // queue across executions, so two RXD instructions sharing a status register would
            // share one queue.
            UserProtocolQueue receiveQueue = null;
            int queueSize = simPLC.GetNumberOfActiveRxd();

            bool bFound     = false;
            for (int i = 0; i < queueSize; i++)
            {
                UserProtocolQueue queue = simPLC.GetActiveRxd(i);
                if (queue == null)
                {
                    // A null entry is treated as a broken list, and every active receive is
                    // discarded.
                    simPLC.ClearAllActiveRxd();
                }
                else if (queue.StatusDR == status_DR.AllocationNumber)
                {
                    receiveQueue = queue;
                    bFound = true;
                    break;
                }
            }
            // A new receive starts only while the instruction's input condition (top of the
            // calculation register) is on; with the input off, an unknown key does nothing.
            if ((bFound == false) && simPLC.GetCalcRegister().Top())
            {
                // At most five receives can be active; a sixth start reports USER_COM_ERR_3 and
                // creates no queue.
                if (queueSize >= 5)
                {
                    // Queue is full.
                    Set16BitValue(status_DR, USER_COM_ERR_3, simPLC);
                }
                else
                {
                    // The new queue is not yet in the active list; it is added only after
                    // preprocessing succeeds in the status 0 case below.
                    receiveQueue = new UserProtocolQueue(UserCommParam.PortNo);
                }
            }

            if (receiveQueue == null)
            {
                return; // do nothing
            }

            // Status 0 starts the receive and 48 finishes it; any other value, such as the 16 set
            // below, means the receive is still waiting.
            switch (receiveQueue.Status)
            {
                // Status 48 means received data is waiting; it is analysed, the completion bit is
                // set, status gets bit 64 ORed with any error, and this receive leaves the active
                // list.
                case 48:

                    // The whole format byte list is passed, and its count bounds the format walk.
                    AnalyzeReceivedData(simPLC, receiveQueue, UserCommParam.Data, UserCommParam.Data.Count);

                    // The completion bit is set even when an error was found; with no error the
                    // status register reads 64.
                    simPLC.WriteOneBitOperand(doneOut.OperandType, doneOut.AllocationNumber, true);
                    Set16BitValue(status_DR, (ushort)(receiveQueue.ErrorStatus | 64), simPLC);
                    simPLC.RemoveActiveRxd(receiveQueue);
                    break;

                // Status 0 records which operands to report to, then checks the format against the
                // other active receives.
                case 0:
                    receiveQueue.CompletionOutType = doneOut.OperandType;
                    receiveQueue.CompletionOutNo = doneOut.AllocationNumber;
                    receiveQueue.StatusDR = status_DR.AllocationNumber;
                    receiveQueue.CounterDR = received_DR.AllocationNumber;
                    receiveQueue.BccStartPos = UserCommParam.BccStart;

                    if (RxdPreProcess(simPLC, receiveQueue, UserCommParam.Data, UserCommParam.Data.Count) == false)
                    {
                        // Setting errors
                        Set16BitValue(status_DR, (ushort)(receiveQueue.ErrorStatus), simPLC);
                        // On failure the queue is neither added nor kept, so a later execution
                        // with the input still on starts again from scratch.
                        return;
                    }

                    // Status 16 marks the receive as armed and waiting; the status register shows
                    // 16 plus any error, and the received-byte counter is reset to zero.
                    simPLC.ActiveRxdList.Add(receiveQueue);

                    receiveQueue.Status = 16;
                    Set16BitValue(status_DR, (ushort)(receiveQueue.ErrorStatus | 16), simPLC);
                    Set16BitValue(received_DR, 0, simPLC);
                    break;

                default:
                    //		Do nothing while waiting for the received data
                    break;
            }
        }
        #endregion

        #region AnalyzeReceivedData
        /// <summary>
        /// Walks the format data (index) and the received bytes (processedDataIndex) side by side
        /// until either runs out, dispatching on the high nibble of each format block's type byte.
        /// Constant, BCC and skip blocks take two format bytes; DT/LD blocks take
        /// GetDataBlockSizeDataRegister bytes.
        /// </summary>
        private void AnalyzeReceivedData(SimPLC simPLC, UserProtocolQueue receiveQueue, List<byte> dataBytes, int formatDataSize)
        {
            // Modbus CRC mode starts from 0xFFFF, as that CRC requires; sum and XOR modes start
            // from 0. bccWork is carried by reference through every CalculateBcc call, so bytes
            // are folded in in received order.
            UInt16 bccWork;
            if ((UserCommParam.BccModbus) && (!UserCommParam.BccTwocomp))
            {
                bccWork = 0xFFFF;
            }
            else
            {
                bccWork = 0;
            }

            int index = 0; //	index of data

            for (int processedDataIndex = 0; processedDataIndex < receiveQueue.GetDataLength(); )
            {
                // If the format runs out first, the remaining received bytes are ignored.
                if (index == formatDataSize)
                {
                    break;
                }
                switch ((ReceivedDataType)(dataBytes[index] & 0xF0))
                {
                    //	Data constant
                    case ReceivedDataType.RXD_CONSTANT:
                        // ProcessConstant advances processedDataIndex first; CalculateBcc then
                        // steps back by the returned count to fold in exactly the byte just
                        // consumed.
                        int processedDateBytes = ProcessConstant(receiveQueue, dataBytes, ref processedDataIndex, ref index);
                        CalculateBcc(receiveQueue, processedDataIndex, processedDateBytes, ref bccWork);
                        index += 2;
                        break;
                    //	BCC check
                    case ReceivedDataType.RXD_BCC:
                        // With USER_COM_ERR_11 in the status, no BCC is checked and the rest of
                        // the received data counts as consumed.
                        if (USER_COM_ERR_11 != receiveQueue.ErrorStatus)
                        {
                            // Turns the accumulated value into the form it has on the line. The
                            // Modbus ASCII sum and two's-complement sum are negated, e.g. 0x0105
                            // becomes 0xFEFB. The Modbus CRC has its bytes swapped, e.g. 0x1234
                            // becomes 0x3412, so its low byte is compared first. A plain sum or
                            // XOR is used as is.
                            if (UserCommParam.BccModbus)
                            {
                                if (UserCommParam.BccTwocomp)
                                {
                                    bccWork = (UInt16)(~bccWork + 1);   //	Take 2's complement
                                }
                                else
                                {
                                    bccWork = (UInt16)((bccWork << 8) & 0xFF00 | (bccWork >> 8) & 0xFF);
                                }
                            }
                            else
                            {
                                if (UserCommParam.BccTwocomp)
                                {
                                    bccWork = (UInt16)(~bccWork + 1);   //	Take 2's complement
                                }
                            }

                            CompareBcc(simPLC, receiveQueue, dataBytes, ref processedDataIndex, index, bccWork);
                            index += 2;
                        }
                        else
                        {
                            // If there is no constant before the BCC, no processing will be done after BCC
                            processedDataIndex = receiveQueue.GetDataLength();
                        }
                        break;
                    //	Skip
                    case ReceivedDataType.RXD_SKIP:
                        // Until the BCC has been seen, bytes reserved for trailing constants and
                        // BCC cannot be skipped. For example, with 10 received bytes, 3 processed,
                        // 2 reserved and a skip count of 8, only 5 bytes are skipped, leaving
                        // processedDataIndex at 8.
                        int skipDelimiterByterestCounter = receiveQueue.GetDataLength() - processedDataIndex;
                        if (!receiveQueue.BccDetected)
                            skipDelimiterByterestCounter -= receiveQueue.QuantityBccAndConstants;
                        // The skip count is the format byte after the type byte.
                        int skipDelimiterByteCounter = dataBytes[index + 1];

                        if (skipDelimiterByterestCounter < skipDelimiterByteCounter)
                        {
                            skipDelimiterByteCounter = skipDelimiterByterestCounter;
                        }
                        processedDataIndex += skipDelimiterByteCounter;
                        CalculateBcc(receiveQueue, processedDataIndex, skipDelimiterByteCounter, ref bccWork);
                        index += 2;
                        break;
                    //	DT/LD designation
                    case ReceivedDataType.RXD_DR:
                    // Any unrecognised type is handled as a DT/LD block, so its format stride is
                    // also the DT/LD block size.
                    default:
                        processedDateBytes = ProcessIndirectDataRegister(simPLC, receiveQueue, dataBytes, ref processedDataIndex, index);
                        CalculateBcc(receiveQueue, processedDataIndex, processedDateBytes, ref bccWork);
                        index += GetDataBlockSizeDataRegister();
                        break;
                }
            }

            //	Change the queue state to Rxd processing complete
            receiveQueue.Status = 64;
        }
        #endregion

        #region Process Methods
        /// <summary>
        /// Compares one received byte with the format constant when bit 0 of the type byte is
        /// clear; with bit 0 set, the byte is consumed unchecked. A mismatch records
        /// USER_COM_ERR_10 and processing continues. If the status already holds USER_COM_ERR_11,
        /// processing instead jumps to the end of the data and reports 0 bytes to the BCC. Each
        /// consumed constant lowers the reserved trailing count, which stops at zero.
        /// </summary>
        private int ProcessConstant(UserProtocolQueue receiveQueue, List<byte> dataBytes, ref int processedDataIndex, ref int index)
        {
            bool matchesDelimiter = ((dataBytes[index] & 0x01) == 0);
            if (matchesDelimiter && (receiveQueue.GetData(processedDataIndex) != dataBytes[index + 1]))
            {
                if (USER_COM_ERR_11 != receiveQueue.ErrorStatus)
                {
                    receiveQueue.ErrorStatus = USER_COM_ERR_10;
                }
                else // the remaining bytes will be ignored
                {
                    processedDataIndex = receiveQueue.GetDataLength();
                    return 0;
                }
            }
            processedDataIndex++;

            if (receiveQueue.QuantityBccAndConstants != 0)
            {
                receiveQueue.DecrementQuantityOfBccAndConstant();

            }

            return 1;
        }
        /// <summary>
        /// Folds the processedDatabytes bytes that end at processedDataIndex into bccWork, skipping
        /// any that come before BccStart (1-based, hence the minus one). Once CompareBcc marks the
        /// BCC as detected, nothing more is added, so bytes after the BCC field never count.
        /// </summary>
        private void CalculateBcc(UserProtocolQueue receiveQueue, int processedDataIndex, int processedDatabytes, ref UInt16 bccWork)
        {
            if (receiveQueue.BccDetected)
            {
                return;
            }

            // Callers pass the index after advancing, so subtracting the count gives the first
            // byte just consumed.
            int receiveDataLastIndex = processedDataIndex - processedDatabytes;
            int rxdBccStartPos = receiveQueue.BccStartPos - 1;

            if (UserCommParam.BccModbus)
            {
                if (UserCommParam.BccTwocomp)
                {
                    // BCC calculation for MODBUS by adding together the ASCII codes and taking 2's complement
                    for (int i = 0; i < processedDatabytes; i++)
                    {
                        if (receiveDataLastIndex >= rxdBccStartPos)
                        {
                            byte bccCharacter = receiveQueue.GetData(receiveDataLastIndex);
                            UInt16 currentBcc;
                            // Characters at even offsets from the BCC start give the high nibble
                            // and those at odd offsets the low nibble, so each pair of ASCII hex
                            // characters adds one byte. For example, '3' (0x33) gives 0x30 and 'A'
                            // (0x41) gives 1+9=10, adding 0x3A. Parity uses the absolute offset,
                            // so a pair split across two format blocks adds the same total.
                            if ((receiveDataLastIndex - rxdBccStartPos & 1) == 0)
                            {
                                currentBcc = (UInt16)((bccCharacter < 0x40 ? (UInt16)(bccCharacter & 0xF) : (UInt16)((bccCharacter & 0xF) + 9)) << 4);
                            }
                            else
                            {
                                currentBcc = (bccCharacter < 0x40 ? (UInt16)(bccCharacter & 0xF) : (UInt16)((bccCharacter & 0xF) + 9));
                            }
                            bccWork += currentBcc;
                        }
                        receiveDataLastIndex++;
                    }
                }
                else
                {
                    // BCC calculation for MODBUS using Cyclic Redundancy Check
                    for (int i = 0; i < processedDatabytes; i++)
                    {
                        // CRC-16 as used by Modbus: XOR in the byte, then eight shift steps with
                        // the reflected polynomial 0xA001.
                        if (receiveDataLastIndex >= rxdBccStartPos)
                        {
                            bccWork ^= receiveQueue.GetData(receiveDataLastIndex);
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
                        receiveDataLastIndex++;
                    }
                }
            }
            else
            {
                // Outside Modbus mode, a plain 16-bit sum is used when BccAdd is set, otherwise
                // XOR; any two's complement is applied later, when the BCC block is reached.
                if (UserCommParam.BccAdd)
                {
                    for (int i = 0; i < processedDatabytes; i++)
                    {
                        if (receiveDataLastIndex >= rxdBccStartPos)
                        {
                            bccWork += receiveQueue.GetData(receiveDataLastIndex);
                        }
                        receiveDataLastIndex++;
                    }
                }
                else
                {
                    for (int i = 0; i < processedDatabytes; i++)
                    {
                        if (receiveDataLastIndex >= rxdBccStartPos)
                        {
                            bccWork ^= receiveQueue.GetData(receiveDataLastIndex);
                        }
                        receiveDataLastIndex++;
                    }
                }
            }
        }

        /// <summary>
        /// Processes BCC check data
        /// compare the data received and what should be received
        /// </summary>
        /// <param name="simPLC"></param>
        /// <param name="receiveQueue"></param>
        /// <param name="dataBytes"></param>
        /// <param name="processedDataIndex"></param>
        /// <param name="index"></param>
        /// <param name="bccWork"></param>
        private void CompareBcc(SimPLC simPLC, UserProtocolQueue receiveQueue, List<byte> dataBytes, ref int processedDataIndex, int index, UInt16 bccWork)
        {
            // The low nibble of the BCC format byte gives how many received bytes hold the BCC; a
            // non-zero high nibble selects binary form, zero selects ASCII hex.
            int rxdBccLength = dataBytes[index + 1] & 0x0F;
            byte[] rxdBccBuffer = new byte[2];
            if ((dataBytes[index + 1] & 0xF0) != 0)
            {
                // BINARY DATE INPUT/OUTPUT
                UInt16 readBcc = bccWork;
                // In binary form, a one-byte BCC compares only the low byte; otherwise the high
                // byte comes first, so 0x3412 gives 0x34 then 0x12.
                if (rxdBccLength == 1)
                {
                    rxdBccBuffer[0] = (byte)(readBcc & 0xFF);
                    rxdBccBuffer[1] = 0;
                }
                else
                {
                    rxdBccBuffer[0] = (byte)((readBcc & 0xFF00) >> 8);
                    rxdBccBuffer[1] = (byte)(readBcc & 0xFF);
                }

                byte[] portSettings     = simPLC.GetCommunicationSetting(simPLC.SimulatedPortNo);
                // When bit 0x20 of the third port-setting byte is clear, both bytes are masked to
                // 7 bits before comparing, e.g. 0xC1 becomes 0x41.
                bool bUpperBccCutOff = (portSettings[2] & 0x20) != 0x20;

                if (bUpperBccCutOff)
                {
                    rxdBccBuffer[0] = (byte)(rxdBccBuffer[0] & (byte)0x7F);
                    rxdBccBuffer[1] = (byte)(rxdBccBuffer[1] & (byte)0x7F);
                }
            }
            else
            {
                // ASCII CODE INPUT/OUTPUT
                // create ascii code from rxd BCC
                uint workWord = (uint)(bccWork & 0x00FF);
                // ASCII form uses only the low byte: buffer[0] gets the low-nibble character and
                // buffer[1] the high one, so 0x3A yields 'A','3'. A two-character BCC is swapped
                // to '3','A', while a one-character BCC compares just the low-nibble character.
                for (int i = 0; i < 2; i++)
                {
                    rxdBccBuffer[i] = (byte)((workWord) & 0xF);
                    if (rxdBccBuffer[i] <= 9)
                    {
                        rxdBccBuffer[i] += (byte)0x30;
                    }
                    else
                    {
                        rxdBccBuffer[i] += (byte)0x37;
                    }
                    workWord >>= 4;
                }
                if (rxdBccLength == 2)
                {
                    byte temp = rxdBccBuffer[0];
                    rxdBccBuffer[0] = rxdBccBuffer[1];
                    rxdBccBuffer[1] = temp;
                }
            }

            // Each BCC byte is compared in turn and any mismatch sets USER_COM_ERR_9; every byte
            // is still consumed and released from the reserved count.
            for (int i = 0; i < rxdBccLength; i++)
            {
                //	Compare BCC
                if (rxdBccBuffer[i] != receiveQueue.GetData(processedDataIndex))
                {
                    receiveQueue.ErrorStatus = USER_COM_ERR_9;
                }
                processedDataIndex++;
                if (receiveQueue.QuantityBccAndConstants != 0)
                {
                    receiveQueue.DecrementQuantityOfBccAndConstant();
                }
            }
            // Marking the BCC detected stops further BCC accumulation and lets later skip blocks
            // use all remaining bytes.
            receiveQueue.SetBccDetected();
        }
        /// <summary>
        /// Stores received data into consecutive data registers, one per block, starting at the D
        /// number held in format bytes 2 and 3; the block count is the low 7 bits of the type byte.
        /// In format byte 1, the low nibble gives the digits per register, bits 0x30 the
        /// conversion, and bit 0x80 ending at the following constant. Returns the total bytes
        /// consumed so the caller can fold them into the BCC.
        /// </summary>
        private int ProcessIndirectDataRegister(SimPLC simPLC, UserProtocolQueue receiveQueue, List<byte> dataBytes, ref int processedDataIndex, int index)
        {
            MonitorOperand operand = new MonitorOperand("D" + GlobalFunctions.MakeWord(dataBytes[index + 2], dataBytes[index + 3]));
            int blocks = dataBytes[index] & 0x7F;

            int processedBytes = 0;
            for (int i = 0; i < blocks; i++)
            {
                // GetQuantityofDataToProcess computes how many received bytes
                // make up the current length value.
                // Various tests should bail as soon as it is shown that there is no 
                // more processing for the given length value.
                int digitsToProcess = GetQuantityOfDataToProcess(receiveQueue, dataBytes[index + 1] & 0x0F, dataBytes, processedDataIndex, index);

                ushort data;
                switch (dataBytes[index + 1] & 0x30)
                {
                    case 0x00: // ASCII TO BINARY CONVERSION
                        data = RxdAsciiBin(receiveQueue, digitsToProcess, ref processedDataIndex);
                        break;
                    case 0x10: // ASCII TO BCD CONVERSION
                        data = RxdAsciiBcdBin(receiveQueue, digitsToProcess, ref processedDataIndex);
                        break;
                    case 0x20: // NON-CONVERT TRANSFER
                        data = RxdNoTransfer(receiveQueue, digitsToProcess, ref processedDataIndex);
                        break;
                    // An unknown conversion stops early and returns only the bytes counted by
                    // earlier blocks.
                    default: // Unknown state. Don't process.
                        return processedBytes;
                }
                processedBytes += digitsToProcess;

                Set16BitValue(operand, data, simPLC);
                operand.IncrementWordAddress(1);
            }
            return processedBytes;
        }
        /// <summary>
        /// Counts how many of the wanted nDigits are actually available. Counting stops when the
        /// bytes left would reach into the reserved trailing bytes, or, with bit 0x80 set, when the
        /// received byte equals the next format block's constant. For example, with 10 bytes, 6
        /// processed and 3 reserved, 4 wanted gives 1. With received '1','2',CR and a following
        /// constant CR, 4 wanted gives 2.
        /// </summary>
        private int GetQuantityOfDataToProcess(UserProtocolQueue receiveQueue, int nDigits, List<byte> dataBytes, int processedDataIndex, int index)
        {
            int digit = 0;
            for (; digit < nDigits; digit++)
            {
                if (((receiveQueue.GetDataLength() - processedDataIndex - digit) <= receiveQueue.QuantityBccAndConstants) ||
                  (((dataBytes[index + 1] & 0x80) == 0x80) && ((dataBytes[index + GetDataBlockSizeDataRegister()] & 0xF0) == 0x10) && (dataBytes[index + GetDataBlockSizeDataRegister() + 1] == receiveQueue.GetData(processedDataIndex + digit)))) // Endmark, etc
                {
                    break;
                }
            }
            return digit;
        }

        /// <summary>
        /// Each ASCII hex character adds one nibble, so '1','F' gives 0x1F. Lowercase letters and
        /// other characters set USER_COM_ERR_8 and count as 0. With more than four digits the
        /// earlier nibbles shift out of the 16-bit value, leaving the last four.
        /// </summary>
        private ushort RxdAsciiBin(UserProtocolQueue receiveQueue, int digitsToProcess, ref int processedDataIndex)
        {
            //	Convert and register received data in ASCII codes to HEX
            ushort temp = 0;
            for (int digit = 0; digit < digitsToProcess; digit++)
            {
                byte data = receiveQueue.GetData(processedDataIndex++);
                if ((0x30 <= data) && (data <= 0x39))
                {
                    data -= 0x30;
                }
                else if ((data >= 0x41) && (data <= 0x46))
                {
                    data -= 0x37;
                }
                else
                {
                    receiveQueue.ErrorStatus = USER_COM_ERR_8;
                    data = 0;
                }
                temp <<= 4;
                temp += data;
            }
            return temp;
        }

        /// <summary>
        /// Weights the first decimal digit by 10 to the power of digits minus one, so '1','2','3'
        /// gives 100+20+3 = 123. A non-digit sets USER_COM_ERR_8 and counts as 0; a total above
        /// 65535 also sets it and stores 0. Zero digits give 0.
        /// </summary>
        private ushort RxdAsciiBcdBin(UserProtocolQueue receiveQueue, int digitsToProcess, ref int processedDataIndex)
        {
            //	Convert and register received data in ASCII codes to BCD
            uint temp = 1;
            for (int digit = 1; digit < digitsToProcess; digit++)
            {
                temp *= 10;
            }

            uint work = 0;
            for (int digit = 0; digit < digitsToProcess; digit++)
            {
                byte data = receiveQueue.GetData(processedDataIndex++);
                if ((0x30 <= data) && (data <= 0x39))
                {
                    data -= 0x30;
                }
                else
                {
                    receiveQueue.ErrorStatus = USER_COM_ERR_8;
                    data = 0;
                }
                work += data * temp;
                temp /= 10;
            }
            if (work > 0xFFFF)
            {
                receiveQueue.ErrorStatus = USER_COM_ERR_8;
                work = 0;
            }
            return (ushort)work;
        }

        /// <summary>
        /// Packs raw bytes big-endian, so 0x12,0x34 gives 0x1234; with more than two bytes only the
        /// last two remain, because each shift drops the upper byte.
        /// </summary>
        private ushort RxdNoTransfer(UserProtocolQueue receiveQueue, int digitsToProcess, ref int processedDataIndex)
        {
            //	Register received data as is
            ushort work = 0;
            for (int digit = 0; digit < digitsToProcess; digit++)
            {
                byte data = receiveQueue.GetData(processedDataIndex++);
                work <<= 8;
                work += data;
            }
            return work;
        }
        #endregion

        #region preprocessing
        /// <summary>
        /// Order matters: the start-delimiter clash check must pass before this queue's delimiters
        /// are recorded, and SetEndDelimiterAndLength relies on StartDelimiterLength set just
        /// before. On failure, the code is left in ErrorStatus for Execute to report.
        /// </summary>
        private bool RxdPreProcess(SimPLC simPLC, UserProtocolQueue receiveQueue, List<byte> dataBytes, int formatDataSize)
        {
            receiveQueue.TotalLength = UserCommParam.DataBytes;

            ushort errorCode = 0;

            if (!StartDelimiterCheck(simPLC, ref errorCode, dataBytes))
            {
                receiveQueue.ErrorStatus = errorCode;
                return false;
            }

            SetStartDelimiter(simPLC, receiveQueue, dataBytes);

            SetEndDelimiterAndLength(receiveQueue, dataBytes, formatDataSize);

            return true;
        }

        /// <summary>
        /// When other receives are active, this one may join them only if its format starts with a
        /// constant and the first active receive has a start delimiter; otherwise it fails with
        /// USER_COM_ERR_4.
        /// </summary>
        private bool StartDelimiterCheck(SimPLC simPLC, ref ushort errorCode, List<byte> dataBytes)
        {
            // Do a duplicate check on the head delimiter
            int receivingQueueNo = simPLC.GetNumberOfActiveRxd();
            if (receivingQueueNo == 0)
            {
                return true;    // no rxd's are running
            }

            // 0x10 in the high nibble marks a constant block.
            if ((dataBytes[0] & 0xF0) == 0x10)
            {
                // Only the first active receive's StartDelimiterEnabled flag is examined.
                UserProtocolQueue tempReceiveQueue = simPLC.GetActiveRxd(0);
                if (tempReceiveQueue == null)
                {
                    simPLC.ClearAllActiveRxd();
                    return false; // Unexpected problems
                }
                if (!tempReceiveQueue.StartDelimiterEnabled)
                {
                    //	Both RXD should not have the starting delimiter not set
                    errorCode = USER_COM_ERR_4;
                    return false;
                }
            }
            else
            {
                //  The first data in the current RXD is not a constant
                errorCode = USER_COM_ERR_4;
                return false;
            }

            int formatIndex;
            // check if start delimiter overlaps with the other start delimiters
            //	Both start delimiters have been set (Check if two have been set the same delimiter)
            for (int tempReceiveQueueNo = 0; tempReceiveQueueNo < simPLC.GetNumberOfActiveRxd(); tempReceiveQueueNo++)
            {
                UserProtocolQueue tempReceiveQueue = simPLC.GetActiveRxd(tempReceiveQueueNo);
                if (tempReceiveQueue == null)
                {
                    simPLC.ClearAllActiveRxd();
                    return false; // Unexpected problems
                }

                // Compares the new format's leading constants with each active receive's stored
                // start delimiter; a clash (USER_COM_ERR_5) is any case where no byte differs.
                // That covers a full match, or a match that ends early, e.g. stored 'S','T'
                // against a format starting with constant 'S' and then a DT/LD block. A stored
                // delimiter of length 0 therefore always clashes.
                formatIndex = 0;
                bool bDelimiterIncluded = true;
                for (int byteDataIndex = 0; byteDataIndex < tempReceiveQueue.StartDelimiterLength; byteDataIndex++)
                {	//	Loop until the ALL delimiters are out
                    if ((dataBytes[formatIndex] & 0xF0) != 0x10)
                    {
                        break;
                    }
                    if (dataBytes[formatIndex + 1] != tempReceiveQueue.StartDelimiter[byteDataIndex])
                    {
                        bDelimiterIncluded = false;
                        break;
                    }
                    formatIndex += 2;
                }

                if (bDelimiterIncluded)
                {
                    //	The same head delimiter has been set in the two RXD.
                    errorCode = USER_COM_ERR_5;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Sets the start delimiters for the queue which the simulator uses to first 
        /// match incoming data against filters/configurations.
        /// </summary>
        private void SetStartDelimiter(SimPLC simPLC, UserProtocolQueue receiveQueue, List<byte> dataBytes)
        {
            int maxStartdelimiters;
            // FC3A and FC4A types take one start-delimiter byte; other types take up to five.
            if (simPLC.IsFc3a() || simPLC.IsFc4a())
            {
                maxStartdelimiters = 1;
            }
            else
            {
                maxStartdelimiters = 5; // Default for all other PLC types
            }

            int formatIndex = 0;
            int data = 0;
            // Each leading constant block contributes the byte after its type byte, so constants
            // 'S','T' followed by a DT/LD block give a length of 2.
            for (; data < maxStartdelimiters; data++)
            {	// stipulate the starting delimiter
                if (formatIndex >= dataBytes.Count)
                {
                    break; // out of bounds
                }
                if ((dataBytes[formatIndex] & 0xF0) != 0x10)
                {
                    break; // out of bounds
                }
                receiveQueue.SetStartDelimiter(data, dataBytes[formatIndex + 1]);
                formatIndex += 2;
            }
            // the number of initial delimiters that have been set
            receiveQueue.StartDelimiterLength = data;
        }

        /// <summary>
        /// Scans the format after the start delimiters (two format bytes each, hence the doubled
        /// index) for the end delimiter and the count of fixed bytes. The count starts at the
        /// start-delimiter count; each constant adds 1 and each BCC adds its length. For example,
        /// constant STX, DT/LD, constant ETX and a 2-byte BCC give 1+1+2 = 4, with ETX stored as
        /// the end delimiter.
        /// </summary>
        private void SetEndDelimiterAndLength(UserProtocolQueue receiveQueue, List<byte> dataBytes, int formatDataSize)
        {
            int index = receiveQueue.StartDelimiterLength;
            receiveQueue.QuantityBccAndConstants = index;
            int index2 = index * 2;
            while (index2 < formatDataSize)
            {
                switch ((ReceivedDataType)(dataBytes[index2] & 0xF0))
                {
                    // A later constant replaces any earlier one, so the last constant in the
                    // format is the one kept.
                    case ReceivedDataType.RXD_CONSTANT:	//	Setting ending delimiter or an added constant to the expected received data
                        receiveQueue.SetEndDelimiter(dataBytes[index2 + 1]);
                        receiveQueue.LengthAfterEndDelimiter = 0;
                        receiveQueue.AddQuantityOfBccAndConstant(1);

                        index2 += 2;
                        break;
                    case ReceivedDataType.RXD_BCC:	// add the BCC length
                        int bccLength = dataBytes[index2 + 1] & BCC_LENGTH_MASK;
                        // The BCC length counts as bytes after the end delimiter only while the
                        // end delimiter is enabled.
                        if (receiveQueue.EndDelimiterEnabled)
                        {
                            receiveQueue.LengthAfterEndDelimiter = bccLength;
                        }
                        receiveQueue.AddQuantityOfBccAndConstant(bccLength);

                        index2 += 2;
                        break;
                    case ReceivedDataType.RXD_SKIP:	// skip 
                        // A skip or DT/LD block after a constant means that constant no longer
                        // ends the frame, so the end delimiter is turned off.
                        receiveQueue.EndDelimiterEnabled = false;
                        receiveQueue.LengthAfterEndDelimiter = 0;

                        index2 += 2;
                        break;
                    case ReceivedDataType.RXD_DR:	// skip the data block used for DT/LD
                    default:
                        receiveQueue.EndDelimiterEnabled = false;
                        receiveQueue.LengthAfterEndDelimiter = 0;

                        index2 += GetDataBlockSizeDataRegister();
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the datablock size depending on the plc type
        /// </summary>
        /// <returns>datablock size</returns>
        public static short GetDataBlockSizeDataRegister()
        {
            // Gives 4 format bytes per DT/LD block for PLC types matched by these two checks and 8
            // for the rest; receive analysis, the end-delimiter scan and the endmark lookahead all
            // use it to step over DT/LD blocks.
            if (GlobalFunctions.IsUnderFC6ABook(GlobalFunctions.PLCType) ||
                GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
            {
                return 4;
            }
            else
            {
                return 8;
            }
        }
        #endregion

    }
}
