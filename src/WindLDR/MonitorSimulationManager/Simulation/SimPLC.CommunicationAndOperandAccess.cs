using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using WindLDR.CommonClasses;
using WindLDR.CommonExceptions;
using WindLDR.MonitorSimulationManager;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.PLCCommunication;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    public partial class SimPLC : PLC
    {
        #region private methods

        /// <summary>
        /// Builds the reply to one maintenance-protocol frame that starts with ENQ. Returns null
        /// when the frame is too short, the port has no settings, or the device number matches
        /// neither the port's own number nor "FF". In those cases nothing is sent back. Any other
        /// first byte also yields null.
        /// </summary>
        private byte[] GetReplyData(byte[] rcvBuff, int portNo, int operandSize = 4)
        {
            byte[] replyBuff = null;
            this.operandSize = operandSize;
            uint operandSizeLimit;
            // FC3A-type PLCs accept a smaller operand count per request (200) than the others
            // (240). The limit is passed on to the read and write handlers.
            if (IsFc3a())
            {
                operandSizeLimit = 200;
            }
            else
            {
                operandSizeLimit = 240;
            }
            if (rcvBuff[0] == 0x05)
            {                               //if start character is ENQ
                // The frame needs at least ENQ, two device-number bytes, one byte at index 3 and
                // the request code at index 4, plus one more byte. Shorter frames would index past
                // the end below.
                if (rcvBuff.Length < 6)     //Return NULL if less than 6 characters
                {
                    return replyBuff;
                }
                byte[] revDevNo = { rcvBuff[1], rcvBuff[2] };      //get device no
                // A negative port number skips the device-number check, and the received number is
                // echoed back unchanged.
                if (portNo >= 0)
                {
                    byte[] commSettings = m_FunctionAreaSettings.GetCommunicationSetting(portNo);
                    if (commSettings == null)
                    {
                        return replyBuff;
                    }
                    // The station number (commSettings[4]) is compared as two uppercase hex
                    // characters. For example, station 10 is "0A".
                    string hexString = string.Format("{0:X2}", commSettings[4]);
                    if (GlobalFunctions.ByteArrayToString(revDevNo) == hexString || GlobalFunctions.ByteArrayToString(revDevNo).Equals("FF"))
                    {
                        // A broadcast "FF" request is answered with the port's own station number,
                        // not with "FF".
                        revDevNo = GlobalFunctions.StrToByteArray(hexString);
                    }
                    else
                    {
                        return replyBuff;
                    }
                }

                if (rcvBuff[4] == WRITE_REQUEST)
                {                            //Request is a write(W)
                    replyBuff = ProcessWriteRequest(rcvBuff, revDevNo, operandSizeLimit);
                }
                else if (rcvBuff[4] == READ_REQUEST)
                {                   //Request is a read(R)
                    replyBuff = ProcessReadRequest(rcvBuff, revDevNo, operandSizeLimit);
                }
                else if (rcvBuff[4] == CLEAR_OPERAND_DATA_REQUEST)
                {                   //Request is a clear(C)
                    replyBuff = ProcessClearOperandDataRequest(rcvBuff, revDevNo);
                }
                else
                {                                                           //Command Error	
                    replyBuff = SetCommandError(revDevNo); //Return Command Error
                }
            }

            return replyBuff;
        }

        /// <summary>
        /// This function decodes the bit operand type Device
        /// and converts into "PLC wind" type of device
        /// </summary>
        /// <param name="opeBytes">Bit operand type Device Memory</param>
        /// <returns>PLC simulator type converted bit operand</returns>
        private string DecodeLinkRegister(byte[] opeBytes)
        {

            // The first character is the operand letter and the rest is a decimal offset. If the
            // offset cannot be parsed, it stays 0 and decodes to L100.0.
            string sNumber = GlobalFunctions.ByteArrayToString(opeBytes).Substring(1);
            int number = 0;
            try
            {
                number = Convert.ToInt32(sNumber);
            }
            catch
            {
                //pass
            }

            int Addr = 0;
            int Bit = 0;

            // Offsets of 3360 and above map to addresses from 1000 upward. Each block of 160 adds
            // 10 to the address, each group of 20 adds 1, and the bit is 0-7 or 8-15. For example,
            // 3381 gives 1000 + 0 + 1 = L1001, and bit 1 % 10 = 1, so L1001.1.
            if (number >= 3360)
            {
                Addr = 1000;
                number = number - 3360;
                Addr += (number / 160) * 10;
                Addr += ((number % 160) / 20) * 1;
                Bit += ((number % 160) % 20) % 10;
                Bit += (((number % 160) % 20) >= 10) ? 8 : 0;
            }
            else
            {
                // Below 3360, every 480 offsets starts a new hundred, beginning at 100. For
                // example, 500 gives 200, then remainder 20 gives +1, bit 0, so L201.0.
                Addr += ((number / 480) + 1) * 100;
                number -= 480 * (number / 480);
                Addr += (number / 160) * 10;
                Addr += ((number % 160) / 20) * 1;
                Bit += ((number % 160) % 20) % 10;
                Bit += (((number % 160) % 20) >= 10) ? 8 : 0;
            }
            // This overwrites the caller's first byte, so opeBytes is changed as a side effect.
            opeBytes[0] = (byte)'L';

            return string.Format("L{0}.{1}", Addr, Bit);

        }

        /// <summary>
        /// Function to check whether the error is occurred in the parameters or no,
        /// This function returns the error response while error parameters occurs
        /// </summary>
        /// <param name="revDevNo">received device number</param>
        /// <returns>Error response</returns>
        private byte[] SetOperandVailedError(byte[] revDevNo)
        {
            // Frame layout: ACK, two device-number bytes, three ASCII error-code characters, two
            // BCC hex characters, CR. That is 9 bytes in all.
            int nFrameNo = 0;

            byte[] baError = new byte[9];
            baError[nFrameNo++] = ControlCharacter.Ack;
            baError[nFrameNo++] = revDevNo[0];
            baError[nFrameNo++] = revDevNo[1];
            //Error Response
            baError[nFrameNo++] = 0x32;
            baError[nFrameNo++] = 0x30;
            baError[nFrameNo++] = 0x36;
            //calcuating BBC
            string hexString = string.Format("{0:X2}", GlobalFunctions.CalculateBCC(baError, nFrameNo));
            baError[nFrameNo++] = (byte)hexString[0];
            baError[nFrameNo++] = (byte)hexString[1];
            baError[nFrameNo++] = ControlCharacter.Cr;
            return baError;
        }

        /// <summary>
        /// Function to chk whether the received command is ascii and dim is HEX or DEC
        /// returns error response if command is Non-Ascii
        /// </summary>
        /// <param name="rcvBuff">Receives the recived data</param>
        /// <param name="length"> Length of recieved data</param>
        /// <param name="revDevNo">Received device numbers</param>
        /// <param name="dim">whether HEX or  DEC</param>
        /// <param name="offset"> position to check in the recieved data</param>
        /// <returns>Error response</returns>
        private byte[] CheckASCII(byte[] rcvBuff, int length, byte[] revDevNo, int dim, int offset = 0)
        {
            byte[] err = null;
            bool isInvalid = false;
            // Scans rcvBuff from offset up to, but not including, length. The first byte outside
            // the range ends the scan and produces an error reply. Hex accepts only uppercase A-F,
            // so lowercase digits are rejected.
            for (int Loop = offset; Loop < length; Loop++)
            {
                if (dim == 16)
                {
                    //if value is HEX
                    if (('0' <= rcvBuff[Loop] && rcvBuff[Loop] <= '9') || ('A' <= rcvBuff[Loop] && rcvBuff[Loop] <= 'F'))
                    {
                        continue;
                    }
                    else
                    {
                        isInvalid = true;
                        break;
                    }
                }
                else
                {
                    //value is DEC
                    if ('0' > rcvBuff[Loop] || rcvBuff[Loop] > '9')
                    {
                        isInvalid = true;
                        break;
                    }
                }
            }
            if (isInvalid)
            {
                // Returns null when every byte is valid. A non-null result is an error frame that
                // is ready to send.
                int nFrameNo = 0;
                err = new byte[9];
                err[nFrameNo++] = ControlCharacter.Ack;
                err[nFrameNo++] = revDevNo[0];
                err[nFrameNo++] = revDevNo[1];
                //Error Response
                err[nFrameNo++] = 0x32;
                err[nFrameNo++] = 0x31;
                err[nFrameNo++] = 0x30;
                //Calculating BBC
                string hexString = string.Format("{0:X2}", GlobalFunctions.CalculateBCC(err, nFrameNo));
                err[nFrameNo++] = (byte)hexString[0];
                err[nFrameNo++] = (byte)hexString[1];
                err[nFrameNo++] = ControlCharacter.Cr;
            }
            return err;
        }

        /// <summary>
        /// This functions check the Received Command via BCC
        /// it returns an Error Response when BCC it not match
        /// </summary>
        /// <param name="rcvBuff">Received buffer</param>
        /// <param name="length">Length of the received data</param>
        /// <param name="revDevNo">Received device number</param>
        /// <returns>BCC Error Response</returns>
        private byte[] CheckBCC(byte[] rcvBuff, int length, byte[] revDevNo)
        {
            byte[] err = null;
            // The BCC is computed over the first length bytes, and the two bytes at length and
            // length+1 must hold it as hex text. The buffer must therefore be at least length+2
            // long.
            uint bcc = GlobalFunctions.CalculateBCC(rcvBuff, length);
            byte[] rcvBCC = new byte[2];
            System.Array.Copy(rcvBuff, length, rcvBCC, 0, 2);
            string checkBCC = GlobalFunctions.ByteArrayToString(rcvBCC);
            checkBCC = checkBCC.Trim();
            // If the hex text cannot be parsed, the value stays 0xFFFF. No two-digit BCC can equal
            // that, so a mismatch is guaranteed.
            uint rcvBCCValue = 0xFFFF;
            try
            {
                rcvBCCValue = uint.Parse(checkBCC, System.Globalization.NumberStyles.HexNumber);
            }
            catch
            {
                //Pass
            }
            if (bcc != rcvBCCValue)
            {
                int nFrameNo = 0;
                //Return NAK
                err = new byte[9];
                err[nFrameNo++] = ControlCharacter.Nak;
                err[nFrameNo++] = revDevNo[0];
                err[nFrameNo++] = revDevNo[1];
                err[nFrameNo++] = 0x30;
                err[nFrameNo++] = 0x30;
                err[nFrameNo++] = 0x30;
                string hexString = string.Format("{0:X2}", GlobalFunctions.CalculateBCC(err, nFrameNo));
                err[nFrameNo++] = (byte)hexString[0];
                err[nFrameNo++] = (byte)hexString[1];
                err[nFrameNo++] = ControlCharacter.Cr;
            }
            return err;
        }

        /// <summary>
        /// Function to return the error response
        /// </summary>
        /// <param name="revDevNo">Received Device number</param>
        /// <returns>Error response</returns>
        private byte[] SetCommandError(byte[] revDevNo)
        {
            int nFrameNo = 0;
            byte[] rs_buf = new byte[9];
            // An unknown request code is answered with NAK and code "003". The frame uses the same
            // 9-byte layout as the other error replies.
            rs_buf[nFrameNo++] = ControlCharacter.Nak;
            rs_buf[nFrameNo++] = revDevNo[0];
            rs_buf[nFrameNo++] = revDevNo[1];
            rs_buf[nFrameNo++] = 0x30;
            rs_buf[nFrameNo++] = 0x30;
            rs_buf[nFrameNo++] = 0x33;
            string hexString = string.Format("{0:X2}", GlobalFunctions.CalculateBCC(rs_buf, nFrameNo));
            rs_buf[nFrameNo++] = (byte)hexString[0];
            rs_buf[nFrameNo++] = (byte)hexString[1];
            rs_buf[nFrameNo++] = ControlCharacter.Cr;
            return rs_buf;
        }
                
        //new protocol
        private byte[] CommunicateMaintenance(List<byte> rcvBuff, MaintenanceQueue maintenanceQueue, int portNo, int operandSize = 4)
        {
            // Collects one maintenance frame from the front of rcvBuff, from STX through CR. It
            // then replies and removes the consumed bytes. Returns null when no complete frame is
            // present yet. In that case, any partial frame is left in rcvBuff for the next call.
            if(null == rcvBuff || 0 == rcvBuff.Count)
            {
                return null;
            }
            List<byte> incomingLogData = new List<byte>();
            int logDataCnt;
            int bufDataCnt = rcvBuff.Count;
            int iLoop = 0;
            for (iLoop = 0; iLoop < bufDataCnt; ++iLoop)
            {
                byte data = rcvBuff[iLoop];
                // Bytes that arrive before any STX are collected as noise and only logged. A new
                // STX discards the frame in progress and starts a fresh queue, so the last STX
                // before a CR wins.
                switch((CtrlChar)data)
                {
                    case CtrlChar.STX:
                        logDataCnt = incomingLogData.Count;
                        if (0 < logDataCnt)
                        {
                            if ((-1 != portNo) && (loggingEnabled))
                            {
                                PutCommunicationLogData(new SerialData((int)PortData.IngoreReceivedData, logDataCnt, incomingLogData));
                            }
                            incomingLogData.Clear();
                        }
                        maintenanceQueue = new MaintenanceQueue(portNo);
                        maintenanceQueue.Status = (int)RxdStatus.ExpectingCR;
                        break;
                    case CtrlChar.CR:
                        if(maintenanceQueue == null)
                        {
                            incomingLogData.Add(data);
                            continue;
                        }
                        maintenanceQueue.Status = (int)RxdStatus.ExpectingCRCompleted;
                        break;
                    default:
                        if (maintenanceQueue == null)
                        {
                            incomingLogData.Add(data);
                            continue;
                        }
                        break;
                }
                if (maintenanceQueue != null)
                {
                    maintenanceQueue.AddData(data);
                    if (maintenanceQueue.Status == (int)RxdStatus.ExpectingCRCompleted)
                    {
                        // Stops at the first CR, so iLoop points at it. The removal loop below
                        // relies on that index.
                        break;
                    }
                }
            }
            logDataCnt = incomingLogData.Count;
            if (0 < logDataCnt)
            {
                if ((-1 != portNo) && (loggingEnabled))
                {
                    PutCommunicationLogData(new SerialData((int)PortData.IngoreReceivedData, logDataCnt, incomingLogData));
                }
                // Noise was seen, so the whole buffer is dropped. Any partial frame after the
                // noise is dropped with it.
                rcvBuff.Clear();
                incomingLogData.Clear();
            }

            if (maintenanceQueue == null)
            {
                return null;
            }

            if (maintenanceQueue.Status != (int)RxdStatus.ExpectingCRCompleted)
            {
                return null;
            }

            if ((-1 != portNo) && (loggingEnabled))
            {
                //Log received data
                PutCommunicationLogData(new SerialData((int)PortData.RequestFromExternalDevice, maintenanceQueue.GetDataLength(), maintenanceQueue.serialPortData));
            }           

            // This reply is still built when portNo is -1; only the sending and logging steps are
            // skipped.
            byte[] txdBuff = GetReplyData(maintenanceQueue.serialPortData.ToArray(), portNo, operandSize);
            //txdBuff may contain 0x00 at the end.
            if (null != txdBuff)
            {
                if ((-1 != portNo) && (1 == CommunicationMode))
                {
                    //Send reply data to external device
                    simSerialConnection.Write(txdBuff, txdBuff.Length);
                }

                if ((-1 != portNo) && (loggingEnabled))
                {
                    //Log reply data to external device
                    List<byte> logData = new List<byte>(txdBuff);
                    int txdDataCnt = txdBuff.Length;
                    // The comment above says a reply may end in 0x00, so that byte is left out of
                    // the logged count. The byte list still contains it.
                    if (0x00 == txdBuff[txdDataCnt - 1])
                    {
                        txdDataCnt -= 1;
                    }
                    PutCommunicationLogData(new SerialData((int)PortData.ResponseToExternalDevice, txdDataCnt, logData));
                }
            }
            
            // Setting the parameter to null only affects this method's local copy; the caller's
            // queue reference does not change.
            maintenanceQueue = null;
            //Remove received data
            for (int delCounter = 0; delCounter <= iLoop; delCounter++)
            {
                rcvBuff.RemoveAt(0);
            }

            // Anything left after the first CR is treated as invalid and discarded rather than
            // kept for the next frame.
            if (0 != rcvBuff.Count)
            {
                if ((-1 != portNo) && (loggingEnabled))
                {
                    PutCommunicationLogData(new SerialData((int)PortData.InvalidCRReceived, rcvBuff));
                }
                rcvBuff.Clear();
            }

            return txdBuff;            
        }

        /// <summary>
        /// Combines the RS/TR setting (1-4) with the DSR line. It returns 1 when reception must be
        /// ignored, 2 when transmission is blocked, and 0 when there is no restriction. Settings 1
        /// and 3 act when DSR is on; settings 2 and 4 act when DSR is off.
        /// </summary>
        private int GetTxdRxdControlStatus()
        {
            bool dsrOff = false;
            ushort txdRxdSetting = 0;
            GetDSRStatusAndSetting(ref dsrOff, ref txdRxdSetting);
            if ((1 == txdRxdSetting && !dsrOff) || (2 == txdRxdSetting && dsrOff)
                )
            { //RS T/R = Always High and DSR OFF
                return 1;
            }
            if ((3 == txdRxdSetting && !dsrOff) || (4 == txdRxdSetting && dsrOff)
               )
            { //RS T/R =DSR O/P and DSR OFF
                return 2;
            }
            return 0;
        }
        /// <summary>
        /// Function to get the received data in the user protocol
        /// </summary>
        /// <param name="index">Index of the received data</param>
        /// <returns>user protocol queue</returns>
        public UserProtocolQueue GetActiveRxd(int index)
        {
            try
            {
                int totalNumberOfActiveRxd = activeRxdList.Count;
                // Out-of-range indexes return null. Callers treat null as a corrupt list and clear
                // all receive state.
                if (index >= 0 && index < totalNumberOfActiveRxd)
                {
                    return activeRxdList[index];
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Function to clear the user protocol
        /// </summary>
        public void ClearAllActiveRxd()
        {
            // Also resets the primary receiver and the timeout flag, so the next byte starts a
            // fresh search for a start delimiter.
            activeRxdList.Clear();
            primaryRxd = null;
            firstDataReceived = false;

        }

        /// <summary>
        /// Removes one finished receive. When it was the primary receiver, the receives left start
        /// a fresh search for their start delimiters with the next byte.
        /// </summary>
        internal void RemoveActiveRxd(UserProtocolQueue queue)
        {
            activeRxdList.Remove(queue);
            if (primaryRxd == queue)
            {
                foreach (UserProtocolQueue upqForRxd in activeRxdList)
                {
                    upqForRxd.ResetForNextData();
                }
                primaryRxd = null;
                firstDataReceived = false;
            }
        }

        /// <summary>
        /// This function communicate the protocol after the reply from() FC6
        /// </summary>
        private void CommunicateUserProtocol()
        {
            int totalNumberOfActiveRxd;
            if (TxdList.Count > 0)
            {
                //start of transmission
                UserProtocolQueue upqForTxd = TxdList[0];
                // Only the first queued transmission is handled, and only while its upper status
                // nibble is not past TxdOKToTransmit and the DSR control does not block. Setting 1
                // blocks here as well as setting 2.
                if ((upqForTxd.Status & 0xF0) <= (int)UPQStatus.TxdOKToTransmit && 1 != GetTxdRxdControlStatus() && 2 != GetTxdRxdControlStatus()
                    )
                {
                    string counterDR = "D" + upqForTxd.CounterDR.ToString();
                    // The counter register doubles as a handshake. Data is sent only while it
                    // reads 0, and writing the byte count afterwards keeps the same frame from
                    // being resent on the next pass.
                    if (GlobalFunctions.GetWordValue(ReadWordOperand(EnumOperandTypes.Data, upqForTxd.CounterDR), counterDR) == 0)
                    {
                        //Communicate only if PLC is excecuting TXD instruction i.e CounterDR=0
                        int noOfBytes = upqForTxd.GetDataLength();
                        List<byte> bytes = new List<byte>();
                        for (int iLoop = 0; iLoop < noOfBytes; iLoop++)
                        {
                            bytes.Add(upqForTxd.GetData(iLoop));
                        }
                        if (CommunicationMode == 1) //Simulation mode
                        {
                        //Send data to external device
                            simSerialConnection.Write(bytes.ToArray(), noOfBytes);
                        }
                        //Update CounterDR i.e.D1010,D1011,D1012
                        //Sets the no. of bytes sent in counter DR
                        WriteWordOperand(EnumOperandTypes.Data, upqForTxd.CounterDR, (ushort)noOfBytes);
                        upqForTxd.Status = (int)UPQStatus.SendingData;  //set txdStatus to Sending Data
                        if (loggingEnabled)
                        {
                            //Log sent data
                            PutCommunicationLogData(new SerialData((int)PortData.SendDataToExternalDevice, noOfBytes, bytes));
                        }
                    }
                }
            }

            //start of reception
            totalNumberOfActiveRxd = GetNumberOfActiveRxd();
            //Add PortData
            for (int iLoop = 0; iLoop < totalNumberOfActiveRxd; ++iLoop)
            {
                UserProtocolQueue upqForRxd = GetActiveRxd(iLoop);
                if (upqForRxd == null)
                {
                    ClearAllActiveRxd();
                    return;
                }
                if (upqForRxd.Status == (int)UPQStatus.RxdOkToReceive)
                {//change rxdstatus from "ready to rec" to "active rxd
                    upqForRxd.Status = (int)UPQStatus.ActiveRxd;
                    // The status register gets the current error bits ORed with the active flag,
                    // so earlier errors stay visible to the ladder.
                    WriteWordOperand(EnumOperandTypes.Data, upqForRxd.StatusDR, (ushort)(upqForRxd.ErrorStatus | (int)UPQStatus.ActiveRxd));
                }
            }

            // While control status 1 holds, incoming bytes are dropped every pass.
            if (1 == GetTxdRxdControlStatus() && 0 != receivedData.Count)
            {
                //Log discarded received data
                if (loggingEnabled)
                {
                    PutCommunicationLogData(new SerialData((int)PortData.IngoreReceivedData, receivedData));
                }
                receivedData.Clear();
            }
            //checking timeout
            if (firstDataReceived)
            {
                // The timeout restarts each time the byte count changes. It only expires after a
                // pass in which no new byte arrived.
                if (receivedData.Count != previousReceivedDataSize)
                {
                    commTimeoutCounter = GetRingCounterValue();
                    previousReceivedDataSize = (uint)receivedData.Count;
                }
                else
                {
                    // The ushort cast lets the subtraction wrap correctly when the ring counter
                    // rolls over.
                    ushort currentRingCounterValue = (ushort)(GetRingCounterValue() - commTimeoutCounter);
                    byte[] commSettings = m_FunctionAreaSettings.GetCommunicationSetting(simulatePortNo);
                    if (commSettings == null)
                    {
                        return;
                    }
                    // The timeout setting is in units of 10. For example, 5 becomes 50 counter
                    // ticks. The raw value 0xFF (2550) means the timeout is disabled.
                    int timeoutValue = commSettings[1] * 10;
                    if ((0xFF * 10 != timeoutValue) && (timeoutValue < currentRingCounterValue))
                    {
                        totalNumberOfActiveRxd = GetNumberOfActiveRxd();
                        for (int iLoop = 0; iLoop < totalNumberOfActiveRxd; ++iLoop)
                        {
                            UserProtocolQueue upqForRxd = GetActiveRxd(iLoop);
                            if (upqForRxd == null)
                            {
                                ClearAllActiveRxd();
                                return;
                            }
                            // On timeout, receivers that completed their start delimiter get error
                            // 11. Receivers that were still part-way through it are signalled
                            // complete with status 0x4B. Receivers that never matched are left
                            // alone.
                            if ((int)SdStatus.NotFound != upqForRxd.StartDelimiterStatus)
                            {
                                if ((int)SdStatus.Completed == upqForRxd.StartDelimiterStatus)
                                {
                                    upqForRxd.ErrorStatus = USER_COM_ERR_11;
                                    upqForRxd.Status = (int)UPQStatus.StateErrorBit;
                                    WriteWordOperand(EnumOperandTypes.Data, upqForRxd.StatusDR, (ushort)(upqForRxd.ErrorStatus | (int)UPQStatus.StateErrorBit));
                                }
                                else
                                {
                                    WriteOneBitOperand(upqForRxd.CompletionOutType, upqForRxd.CompletionOutNo, true);
                                    WriteWordOperand(EnumOperandTypes.Data, upqForRxd.StatusDR, 0x4B); //RXD status to 0x4B "error character before SD"
                                    WriteWordOperand(EnumOperandTypes.Data, upqForRxd.CounterDR, (ushort)receivedData.Count);
                                }
                            }
                        }
                        if (primaryRxd == null)
                        {
                            if (loggingEnabled)
                            {
                                //Log received data
                                PutCommunicationLogData(new SerialData((int)PortData.RequestFromExternalDevice, receivedData));
                            }
                            ClearAllActiveRxd();
                        }
                        else
                        {
                            if (loggingEnabled)
                            {
                                //Log received data
                                PutCommunicationLogData(new SerialData((int)PortData.RequestFromExternalDevice, primaryRxd.GetDataLength(), primaryRxd.serialPortData));
                            }
                            primaryRxd = null;
                        }
                        receivedData.Clear();
                        firstDataReceived = false;
                        previousReceivedDataSize = 0;
                        return;
                    }
                }
            }

            // First picks a primary receiver, either one with no start delimiter or the first
            // whose delimiter matches. All later bytes go to it alone.
            if (0 < receivedData.Count)
            {
                if (primaryRxd == null)
                {//Until primaryRxd is identified
                    int inactiveRxdPorts = 0;
                    totalNumberOfActiveRxd = GetNumberOfActiveRxd();
                    for (int iLoop = 0; iLoop < totalNumberOfActiveRxd; ++iLoop)
                    {
                        UserProtocolQueue upqForRxd = GetActiveRxd(iLoop);
                        if (upqForRxd == null)
                        {
                            ClearAllActiveRxd();
                            return;
                        }
                        // A receiver with no start delimiter takes every byte at once and also
                        // starts the timeout.
                        if (upqForRxd.StartDelimiterLength == 0)
                        {//start delimiter is NONE
                            primaryRxd = upqForRxd;
                            firstDataReceived = true;
                            commTimeoutCounter = GetRingCounterValue();
                            break;
                        }
                        else if ((int)SdStatus.Completed == upqForRxd.StartDelimiterStatus)
                        {
                            primaryRxd = upqForRxd;
                        }//if start delimiter is found in this upq
                        else if ((int)SdStatus.NotFound == upqForRxd.StartDelimiterStatus)
                        {
                            ++inactiveRxdPorts;
                        }
                        else
                        {
                            int noOfBytesMatchedWithSd = 0;
                            // The match is checked again from byte 0 on every pass. Bytes already
                            // matched are compared again, so receivedData must still hold them
                            // until a primary is chosen.
                            for (int jLoop = receivedData.Count, kLoop = 0; kLoop < jLoop; ++kLoop)
                            {
                                if (noOfBytesMatchedWithSd >= upqForRxd.StartDelimiterLength
                                    || upqForRxd.StartDelimiterStatus != (int)SdStatus.Inprogress)
                                {
                                    break;
                                }
                                if (upqForRxd.StartDelimiter[noOfBytesMatchedWithSd++] != receivedData[kLoop])
                                {
                                    upqForRxd.ErrorStatus = (int)UPQErrorCode.ExceptionWhileProcessing;
                                    WriteWordOperand(EnumOperandTypes.Data, upqForRxd.StatusDR, (ushort)UPQErrorCode.ExceptionWhileProcessing);
                                    // On the first mismatch, this receiver drops out of the search
                                    // for the current data.
                                    upqForRxd.StartDelimiterStatus = (int)SdStatus.NotFound;
                                    ++inactiveRxdPorts;
                                }
                                else
                                {
                                    if (!firstDataReceived)
                                    {
                                        firstDataReceived = true;
                                        commTimeoutCounter = GetRingCounterValue();
                                    }
                                    if (noOfBytesMatchedWithSd == upqForRxd.StartDelimiterLength)
                                    {
                                        upqForRxd.StartDelimiterStatus = (int)SdStatus.Completed;
                                        primaryRxd = upqForRxd;
                                    }
                                    WriteWordOperand(EnumOperandTypes.Data, upqForRxd.CounterDR, (ushort)noOfBytesMatchedWithSd);
                                }
                            }
                        }
                    }
                    // When every active receiver has rejected the data, all of them are reset and
                    // the bytes are discarded. The next byte then starts a fresh search.
                    if (inactiveRxdPorts == GetNumberOfActiveRxd())
                    {
                        for (int iLoop = 0; iLoop < GetNumberOfActiveRxd(); ++iLoop)
                        {
                            UserProtocolQueue upqForRxd = GetActiveRxd(iLoop);
                            if (upqForRxd == null)
                            {
                                ClearAllActiveRxd();
                                return;
                            }
                            upqForRxd.ResetForNextData();
                        }
                        if (loggingEnabled)
                        {
                            //Log discarded received data
                            PutCommunicationLogData(new SerialData((int)PortData.IngoreReceivedData, receivedData));
                        }
                        receivedData.Clear();
                        firstDataReceived = false;
                        previousReceivedDataSize = 0;
                        primaryRxd = null;
                        return;
                    }

                    if (primaryRxd != null)
                    {
                        // Moves the start-delimiter bytes into the primary. For a receiver with no
                        // delimiter the length is 0, so nothing moves. The remaining count is then
                        // the total length minus the delimiter.
                        for (int iLoop = 0; iLoop < primaryRxd.StartDelimiterLength; iLoop++)
                        {
                            primaryRxd.AddData(receivedData[0]);
                            receivedData.RemoveAt(0);
                        }
                        previousReceivedDataSize = (uint)receivedData.Count;
                        primaryRxd.remainingDataBytes = (primaryRxd.TotalLength - primaryRxd.StartDelimiterLength);
                    }
                    else
                    {
                        // No receiver has matched yet. The bytes stay in receivedData for the next
                        // pass.
                        return;
                    }
                }

                //Implementation as given in the protocol document
                int receivedDataSize = receivedData.Count;
                for (int iLoop = 0; iLoop < receivedDataSize; ++iLoop)
                {
                    if (primaryRxd.remainingDataBytes == 0)
                    {
                        break;
                    }
                    byte Data = receivedData[0];
                    receivedData.RemoveAt(0);
                    primaryRxd.AddData(Data);
                    primaryRxd.remainingDataBytes--;
                    // An end delimiter cuts the expected length down to the bytes allowed after
                    // it. If that length is 0, reception stops right after the delimiter.
                    if (primaryRxd.EndDelimiterEnabled && Data == primaryRxd.EndDelimiter)
                    {
                        primaryRxd.remainingDataBytes = primaryRxd.LengthAfterEndDelimiter;                    
                    }
                }
                previousReceivedDataSize = (uint)receivedData.Count;

                WriteWordOperand(EnumOperandTypes.Data, primaryRxd.CounterDR, (ushort)primaryRxd.GetDataLength());
                // Completion is flagged once. A StateErrorBit status marks the frame as already
                // finished on later passes.
                if (primaryRxd.remainingDataBytes == 0 && primaryRxd.Status != (int)UPQStatus.StateErrorBit)
                {
                    primaryRxd.Status = (int)UPQStatus.StateErrorBit;
                    WriteWordOperand(EnumOperandTypes.Data, primaryRxd.StatusDR, (ushort)(primaryRxd.ErrorStatus | (int)UPQStatus.StateErrorBit));
                    if (loggingEnabled)
                    {
                        //Log received data
                        PutCommunicationLogData(new SerialData((int)PortData.RequestFromExternalDevice, primaryRxd.GetDataLength(), primaryRxd.serialPortData));
                    }
                    firstDataReceived = false;
                }
                // Bytes beyond the expected length are discarded, not kept for the next frame.
                if (0 != receivedData.Count)
                {
                    //Log discarded received data
                    if (loggingEnabled)
                    {
                        PutCommunicationLogData(new SerialData((int)PortData.IngoreReceivedData, receivedData));
                    }
                    receivedData.Clear();
                }
            }
        }

        #endregion

        /// <summary>
        /// Function to configure the simulated communication port
        /// </summary>
        /// <param name="plcPortNo">port number of the PLC</param>
        /// <param name="pcPortNo">COM port number of the PC</param>
        /// <returns>error message, null if successful</returns>
        internal string ConfigureCommunicationPort(ushort plcPortNo, ushort pcPortNo)
        {
            string errorMessage = null;
            // Any receive state left from the previous configuration is cleared first.
            ClearAllActiveRxd();
            if (simSerialConnection.GetConnectionStatus == ConnectionStatus.DisConnected)
            {
                simSerialConnection = new SimSerialConnection();
            }
            simulatePortNo = -1;
            // A PLC port number beyond the configured count falls back to port 0.
            if (m_FunctionAreaSettings.GetPlcComPortCount() - 1 < plcPortNo)
            {
                plcPortNo = 0;
            }
            // A port the settings give no communication bytes for (the FC4A/FC5A settings keep
            // none) is not valid either.
            byte[] commSettings = m_FunctionAreaSettings.IsEnablePort(plcPortNo) ? m_FunctionAreaSettings.GetCommunicationSetting(plcPortNo) : null;
            if (commSettings == null)
            {
                return XMLResourceManager.Default.GetMLString("SIMPLC_INVALID_COMPORT");
            }
            simulatePortNo = plcPortNo;

            //Baud rate
            uint baudRate;
            // Bits 0-2 of settings byte 2 select the baud rate. Code 3 and any unlisted code give
            // 9600.
            switch (commSettings[2] & 0x07)
            {
                case 0:
                    baudRate = 1200;
                    break;
                case 1:
                    baudRate = 2400;
                    break;
                case 2:
                    baudRate = 4800;
                    break;
                case 4:
                    baudRate = 19200;
                    break;
                case 5:
                    baudRate = 38400;
                    break;
                case 6:
                    baudRate = 57600;
                    break;
                default:
                    baudRate = 9600;
                    break;
            }

            //Parity
            ushort parity;
            // Bits 3-4 select parity: 0 gives 0, 8 gives 1, and 0x10 or 0x18 give 2.
            switch (commSettings[2] & 0x18)
            {
                case 0:
                    parity = 0;
                    break;
                case 8:
                    parity = 1;
                    break;
                default:
                    parity = 2;
                    break;
            }

            //Data bits
            ushort dataBits;
            if ((commSettings[2] & 0x20) == 0x20)
            {
                dataBits = 8;
            }
            else
            {
                dataBits = 7;
            }

            //Stop bits
            ushort stopBits;
            if ((commSettings[2] & 0x40) == 0x40)
            {
                stopBits = 2;
            }
            else
            {
                stopBits = 0;
            }

            // This uses the same units-of-10 scaling as the receive timeout check.
            uint timeout = commSettings[1] * 10u;

            SimulationGlobals.COMPortSettings portSettings = new SimulationGlobals.COMPortSettings();
            portSettings.ComPortId = pcPortNo;
            portSettings.BaudRate = baudRate;
            portSettings.DataBits = dataBits;
            portSettings.Parity = parity;
            portSettings.StopBits = stopBits;
            portSettings.Timeout = timeout;

            // Outside simulation mode (CommunicationMode 1), the settings are computed but no port
            // is opened, and the call reports success.
            if (CommunicationMode != 1)
            {
                return null;
            }
            if (!simSerialConnection.Open(portSettings))
            {
                // The message shows the port number 1-based, so pcPortNo 0 is reported as COM1.
                errorMessage = string.Format("Unable to open COM{0}", pcPortNo + 1);
            }
            return errorMessage;
        }

        /// <summary>
        /// Function to close the serial connection when switching to manual mode
        /// </summary>
        internal void ToManualMode()
        {
            lock (this)
            {
                if (simSerialConnection != null)
                {
                    simSerialConnection.Close();
                }
            }
        }

        /// <summary>
        /// Function to open the serial connection with default settings when switching to auto mode
        /// </summary>
        internal void ToAutoMode()
        {
            lock (this)
            {
                if (simSerialConnection != null)
                {
                    SimulationGlobals.COMPortSettings portSettings = new SimulationGlobals.COMPortSettings();
                    // Auto mode always opens the port with fixed settings, whatever the
                    // function-area configuration says.
                    portSettings.SetPortSettings(0, 9600, 2, 7, 0, 300);
                    simSerialConnection.Open(portSettings);
                }
            }
        }

        /// <summary>
        /// Enable loggin based on the comm log settings in comm monitor
        /// </summary>
        public bool LoggingEnabled
        {
            set {this.loggingEnabled = value; }
            get {return loggingEnabled;}
        }

        public Timer TimerForProcessCommunication { get => timerForProcessCommunication; set => timerForProcessCommunication = value; }
        public byte[] CrcCode { get => crcCode; set => crcCode = value; }
        public byte[] SumCheck { get => sumCheck; set => sumCheck = value; }
        public MonitorSimulationMgr.UpdateSerialPortMonitor UpdateSerialPortMonitorDlg { get => updateSerialPortMonitorDlg; set => updateSerialPortMonitorDlg = value; }

        /// <summary>
        /// This function waits to get reply command
        /// </summary>
        /// <returns>reply data</returns>
        public byte[] GetReplyCommand()
        {
            // Waits up to 3 seconds. Returns null on timeout; otherwise it returns the reply most
            // recently stored.
            if (!communicationEvent.WaitOne(3*1000))
            {
                return null;
            }
            return replyCommandToMain;
        }


        /// <summary>
        /// This function waits to get web page editor reply
        /// </summary>
        /// <returns>reply data</returns>
        public byte[] GetWebPageEditorReply()
        {
            if (!webPageEditorEvent.WaitOne(3 * 1000))
            {
                return null;
            }
            return webPageEditorReply;
        }

        internal List<UserProtocolQueue> TxdList
        {
            get { return txdList; }
            set { txdList = value; }
        }

        internal List<UserProtocolQueue> ActiveRxdList
        {
            get { return activeRxdList; }
            set { activeRxdList = value; }
        }

        public int SimulatedPortNo //No. of port simulated.
        {
            get { return simulatePortNo; }
        }

        /// <summary>
        /// Function to set the transmission/reception status of the port.
        /// </summary>
        /// <param name="portNumber">port number</param>
        public void SetTxdRxdForOpenNet(int portNumber)
        {
            // This throws if portNumber is outside the table.
            txdRxdForOpenNet[portNumber] = true;
        }

        /// <summary>
        /// Function to determine whether the date is in the week table..
        /// If Week table is not defined(default initialization), then this function returns true..
        /// </summary>
        /// <param name="date">date value</param>
        /// <returns>bool</returns>
        public bool IsInWeekTable(ushort date)
        {
            return weekTable.IsDateInTable(date);
        }

        /// <summary>
        /// Function to add new date to table
        /// </summary>
        /// <param name="date">date value</param>
        public void AddNewDateToWeekTable(ushort date)
        {
            weekTable.AddNewDate(date);
        }

        /// <summary>
        /// Function to initialize the weektable
        /// </summary>
        public void InitializeWeekTable()
        {
            weekTable.Initialize();
        }

        public bool IsWeeKTableExecuted()
        {
            return weekTable.IsDateRegistered();
        }

        /// <summary>
        /// Function to set XYFS table data type
        /// </summary>
        /// <param name="index">the index to be sorted</param>
        /// <param name="dataType">type of data</param>
        public void SetXYFSTableDataType(int index, int dataType)
        {
            // Only the upper bound is checked, so a negative index throws. An index past the end
            // is ignored.
            if (index < xyConversionTable.Count)
            {
                xyConversionTable[index].DataType = dataType;
            }
        }

        public int GetXYFSTableDataType(int index)
        {
            if (index < xyConversionTable.Count)
            {
                return xyConversionTable[index].DataType;
            }
            // -1 is returned for an index past the table, to tell it apart from a real data type.
            return -1;
        }

        /// <summary>
        /// Function to add new points to the table
        /// </summary>
        /// <param name="index">index to be added</param>
        /// <param name="newPoint">new point to be added</param>
        public void AddNewPointToXYFSTable(int index, Point newPoint)
        {
            if (index < xyConversionTable.Count)
            {
                xyConversionTable[index].AddNewPoint(newPoint);
            }
        }

        public void InitializeXYFSTable(int index)
        {
            if (index < xyConversionTable.Count)
            {
                xyConversionTable[index].Initialize();
            }
        }

        public void InitializeAllXYFSTables()
        {
            for (int iLoop = 0; iLoop < xyConversionTable.Count; ++iLoop)
            {
                xyConversionTable[iLoop].Initialize();
            }
        }

        /// <summary>
        /// Function to check if XYFS is sorted
        /// </summary>
        /// <param name="index">index of values to be checked</param>
        /// <returns>bool</returns>
        public bool IsXYFSExecuted(int index)
        {
            if (index < xyConversionTable.Count)
            {
                return xyConversionTable[index].IsDefined;
            }
            return false;
        }

        public int GetXValue(int index, int yValue)
        {
            if (index < xyConversionTable.Count)
            {
                return xyConversionTable[index].GetXValue(yValue);
            }
            return 0;
        }

        public int GetYValue(int index, int xValue)
        {
            if (index < xyConversionTable.Count)
            {
                return xyConversionTable[index].GetYValue(xValue);
            }
            return 0;
        }

        /// <summary>
        /// Function to return the last conversion result...
        /// </summary>
        /// <param name="index">index of value to be checked</param>
        /// <returns>bool</returns>
        public bool IsLastConversionSuccessful(int index)
        {
            if (index < xyConversionTable.Count)
            {
                return xyConversionTable[index].IsLastConversionSuccessful;
            }
            return false;
        }

        /// <summary>
        /// Function to Read a single bit using the passed operand type and operand address and returns the
        /// value at the location as an out parameter.
        /// </summary>
        public bool ReadOneBitOperand(EnumOperandTypes a_eOperandType, int a_iAllocationNumber)
        {
            // Bit access locks syncObjectIO, but word and double-word reads lock
            // syncObjectExecution instead.
            lock (syncObjectIO)
            {
                return m_DeviceMemory.ReadBit(a_eOperandType, a_iAllocationNumber);
            }
        }

        /// <summary>
        /// Function to Read a single specific bit from a word using the passed operand 
        /// type , operand address and Bit-Number and returns the
        /// value at the location as an out parameter.
        /// </summary>
        public bool ReadOneBitOperand(EnumOperandTypes a_eOperandType, int a_iAllocationNumber, int a_iOffset)
        {
            lock (syncObjectIO)
            {
                return m_DeviceMemory.ReadBit(a_eOperandType, a_iAllocationNumber, a_iOffset);
            }
        }

        /// <summary>
        /// Function to Read a single word using the passed operand type and operand address and returns the
        /// value at the location as an out parameter.
        /// </summary>
        public ushort ReadWordOperand(EnumOperandTypes a_eOperandType, int a_iAllocationNumber)
        {
            lock (syncObjectExecution)
            {
                return m_DeviceMemory.ReadWord(a_eOperandType, a_iAllocationNumber);
            }
        }

        /// <summary>
        /// Function to Read a double word using the passed operand type and operand address and returns the
        /// value at the location as an out parameter.
        /// </summary>
        public uint ReadDoubleWordOperand(EnumOperandTypes a_eOperandType, int a_iAllocationNumber)
        {
            lock (syncObjectExecution)
            {
                return m_DeviceMemory.ReadDouble(a_eOperandType, a_iAllocationNumber);
            }
        }

        /// <summary>
        /// Function to Read N byte of data using the passed operand type and operand address and returns the
        /// value at the location as an out parameter . Allocated number will be given of 4 times in the case
        /// of reading 4 bytes of data.
        /// Used especially  reading communication monitor informatiomon related to zigbee.
        /// </summary>
        public bool ReadNByteData(MonitorOperand a_MonitorOperand, int a_iDataSize, List<byte> a_lstData)
        {
       
            //HMI sends request regardless of the PLC mode ( Program / Run )
            //PLC will respond when PLC is program mode or run mode
            if (EnumPLCState.PLC_RUN_SUSPENDED == m_ePLCState)
            {
                return false;
            }

            if (EnumOperandTypes.Error == a_MonitorOperand.OperandType)
            {
                a_lstData.Clear();
                ushort errorLogMessage = m_GeneralError.GetBinaryData();
                // The error reply is always 12 bytes: the general error in bytes 0-1 (high byte
                // first), the user error in bytes 8-9, and zeros elsewhere.
                a_lstData.Add(Convert.ToByte((errorLogMessage >> 8) & 0xFF)); //H byte
                a_lstData.Add(Convert.ToByte(errorLogMessage & 0xFF));        //L byte
                a_lstData.Add(Convert.ToByte((0) & 0xFF));        //Not used by Wind actually
                a_lstData.Add(Convert.ToByte((0) & 0xFF));        //Not used by Wind actually
                a_lstData.Add(Convert.ToByte((0) & 0xFF));        //Not used by Wind actually
                a_lstData.Add(Convert.ToByte((0) & 0xFF));        //Not used by Wind actually
                a_lstData.Add(Convert.ToByte((0) & 0xFF));        //Not used by Wind actually
                a_lstData.Add(Convert.ToByte((0) & 0xFF));        //Not used by Wind actually
                a_lstData.Add(Convert.ToByte((userError >> 8) & 0xFF)); //user error high byte
                a_lstData.Add(Convert.ToByte(userError & 0xFF));        //user error low byte
                a_lstData.Add(Convert.ToByte((0) & 0xFF));        //Not used by Wind actually
                a_lstData.Add(Convert.ToByte((0) & 0xFF));        //Not used by Wind actually
            }
            else
            {
                lock (syncObjectExecution)
                {
                    int iAllocationNumber = GetReferenceDeviceForIndirectionDevice(a_MonitorOperand);
                    if (iAllocationNumber == -1)
                    {
                        return false;
                    }

                    int iOriginalAllocationNumber = iAllocationNumber; 
                    // For a bit monitor of a contact, the read starts at the aligned start of its
                    // group. The wanted bit is then shifted down to bit 0. For example, with the
                    // group of 8, address 13 reads from 8 with a gap of 5.
                    if (a_MonitorOperand.OperandType == EnumOperandTypes.ContactIO && a_MonitorOperand.MonitorType == 1)
                    {
                        if (a_MonitorOperand.ShouldBeInTalviniaOctalFormat())
                        {
                            // In the octal-style numbering, group boundaries are multiples of 10.
                            // For example, 17 aligns to 10.
                            iAllocationNumber = iAllocationNumber / 10 * 10;
                        }
                        else
                        {
                            iAllocationNumber = iAllocationNumber / 8 * 8;
                        }
                    }

                    EnumOperandTypes enumOperandTypes = a_MonitorOperand.GetOperandTypesForIndirectionDevice(a_MonitorOperand.OperandType);
                    //DataStoring.
                    m_DeviceMemory.ReadNByte(enumOperandTypes, iAllocationNumber, a_iDataSize, a_lstData);

                    if (a_MonitorOperand.OperandType == EnumOperandTypes.ContactIO && a_MonitorOperand.MonitorType == 1)
                    {
                        //1 word value should be retrieved in case of read bit status in 8 contacts from start address
                        int iIndex = 0;
                        UInt32 uiDataByte = a_lstData[iIndex];
                        int iBitGap;
                        if (GlobalFunctions.ShouldBeInTalviniaOctalFormat(enumOperandTypes))
                        {
                            iBitGap = (int)(GlobalFunctions.TalviniaOctalToInteger((uint)iOriginalAllocationNumber)
                            - GlobalFunctions.TalviniaOctalToInteger((uint)iAllocationNumber)) % 8;
                        }
                        else
                        {
                            iBitGap = (iOriginalAllocationNumber - iAllocationNumber) % 8;
                        }
                        if (iBitGap > 0)
                        {
                            uiDataByte >>= iBitGap;
                            //Masking the byte
                            uiDataByte = (ushort)(uiDataByte);
                        }
                        // Only the first byte is reduced to 0 or 1. Any further bytes read stay as
                        // they were.
                        a_lstData[iIndex] = (byte)((uiDataByte & 1) == 1 ? 1 : 0);
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// Function to Read a single bit from a word using the passed operand type , operand address
        /// and Bit-Number and returns the
        /// value at the location as an out parameter.
        /// Note : This function should not have syncObjectIO . Since this function is used in the syncObjectIO synchromized blocks.
        /// </summary>
        public bool ReadBitOperand(EnumOperandTypes a_eOperandType, int a_iAllocationNumber, int a_iOffset)
        {

            // No lock is taken here, so callers must already hold syncObjectIO.
            return m_DeviceMemory.ReadBit(a_eOperandType, a_iAllocationNumber, a_iOffset);
        }

        /// <summary>
        /// Function to Read a single bit using the passed operand type and operand address and returns the
        /// value at the
        /// location as an out parameter.
        /// This function shoud not have syncObjectIO, since it is used in the syncObjectIO synchromized regions..
        /// </summary>
        public bool ReadBitOperand(EnumOperandTypes a_eOperandType, int a_iAllocationNumber)
        {
            return m_DeviceMemory.ReadBit(a_eOperandType, a_iAllocationNumber);
        }

        /// <summary>
        /// Function to Write a Single bit in the specified address using the passed Operand Type and Location.
        /// </summary>
        public bool WriteOneBitOperand(EnumOperandTypes a_eOperandType, int a_iAllocationNumber, bool a_bData)
        {

            //HMI sends request regardless of the PLC mode ( Program / Run )
            //PLC will respond when PLC is Run mode condition
            if (m_ePLCState == EnumPLCState.PLC_RUN_SUSPENDED)
            {
                return false;
            }

            bool bret = true;
            try
            {

                lock (syncObjectIO)
                {
                    // An external input write also writes the matching internal input. The same
                    // happens in the other direction for input relays. Both return early after the
                    // double write.
                    if (a_eOperandType == EnumOperandTypes.ExternalInput)
                    {
                        //You should set corresponding internal input and external input 
                        //because if ladder does not need external inputs,
                        //you need to set external input contact from HMI and associate this with corresponding
                        //internal input contact.
                        m_DeviceMemory.WriteBit(EnumOperandTypes.InputRelay, a_iAllocationNumber, a_bData);
                        m_DeviceMemory.WriteBit(a_eOperandType, a_iAllocationNumber, a_bData);
                        return true;
                    }

                    if (a_eOperandType == EnumOperandTypes.InputRelay)
                    {
                        m_DeviceMemory.WriteBit(EnumOperandTypes.InputRelay, a_iAllocationNumber, a_bData);
                        m_DeviceMemory.WriteBit(EnumOperandTypes.ExternalInputRelay, a_iAllocationNumber, a_bData);
                        return true;
                    }

                    // On FC4A, internal relays from 8080 up are refused without any write.
                    if (a_eOperandType == EnumOperandTypes.InternalRelay && m_IPLC.IsFc4a() && 8080 <= a_iAllocationNumber)
                    {
                        return false;
                    }
                    m_DeviceMemory.WriteBit(a_eOperandType, a_iAllocationNumber, a_bData);
                }
            }
            catch
            {
                // Any exception from device memory is reported as false and not rethrown.
                bret = false;
            }

            return bret;
        }
        /// <summary>
        /// Function to Write a Single bit in the specified address using the passed Operand Type 
        /// and Location.
        /// </summary>
        public void WriteBitOperand(EnumOperandTypes a_eOperandType, int a_iAllocationNumber, bool a_bData)
        {
            m_DeviceMemory.WriteBit(a_eOperandType, a_iAllocationNumber, a_bData);
        }

        /// <summary>
        /// Function to Write a Single specific bit in the specified word using the passed Operand Type and Location.
        /// </summary>
        public void WriteOneBitOperand(EnumOperandTypes a_eOperandType, int a_iAllocationNumber, bool a_bData, int a_iOffset)
        {
            m_DeviceMemory.WriteBit(a_eOperandType, a_iAllocationNumber, a_bData, a_iOffset);
        }

        /// <summary>
        /// Function to write a single word in the specified location using the passed Operand Type and Location.
        /// </summary>
        public void WriteWordOperand(EnumOperandTypes a_eOperandType, int a_iAllocationNumber, ushort a_nData)
        {
            try
            {
                // The matching word is written first, then the requested type is written by the
                // common call below. Exceptions are swallowed, so a failed write is silent.
                if (a_eOperandType == EnumOperandTypes.ExternalInput)
                {
                    //You should set corresponding internal input and external input
                    //because if ladder does not need external inputs,
                    //you need to set external input contact from HMI
                    //and associate this with corresponding
                    //internal input contact.
                    m_DeviceMemory.WriteWord(EnumOperandTypes.InputRelay, a_iAllocationNumber, a_nData);
                }
                else if (a_eOperandType == EnumOperandTypes.InputRelay)
                {
                    m_DeviceMemory.WriteWord(EnumOperandTypes.ExternalInputRelay, a_iAllocationNumber, a_nData);
                }
                else if (a_eOperandType == EnumOperandTypes.InternalRelay && m_IPLC.IsFc4a() && 8080 <= a_iAllocationNumber)
                {
                    return;
                }
                m_DeviceMemory.WriteWord(a_eOperandType, a_iAllocationNumber, a_nData);
            }
            catch
            {
                //pass
            }



        }       
    }
}
