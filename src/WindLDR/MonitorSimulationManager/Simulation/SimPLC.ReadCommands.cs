/*
 * Builds reply frames for the simulated PLC's read and clear requests from the received byte
 * buffer. ProcessReadRequest picks a handler from the character at index 5, and each handler
 * checks the packet in a fixed order: minimum length, then the BCC through CheckBCC, then
 * hex-digit fields through CheckASCII. The first check that returns a non-null frame becomes the
 * reply, and a packet that is too short gives null. A built reply starts with 0x06, the two
 * station bytes from revDevNo and '0', carries its data as uppercase hex ASCII, and ends with two
 * BCC characters from CalculateBCC and a CR. Read handlers take their values from the simulator's
 * own read helpers, and ProcessClearOperandDataRequest writes through m_DeviceMemory.
 */
using System;
using System.Collections.Generic;

using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.Online;
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    public partial class SimPLC : PLC
    {
        /// <summary>
        /// Parse data to Read N bytes from the API
        /// </summary>
        private byte[] ProcessNByteReadData(byte[] rcvBuff, byte[] revDevNo, uint numByteDataSizeMax)
        {
            // Stays null until a check produces an error frame or the reply is built, so an
            // unsupported memory letter or a packet that is too short returns null.
            byte[] sendData = null;
            int rxDLength = rcvBuff.Length;
            string wordAddressRange = string.Empty;

            // Index 5 holds the memory-type letter. The address digits follow from index 6
            // (operandSize characters), then two hex digits give the byte count. Upper- and
            // lower-case letters are separate cases.
            switch ((char)rcvBuff[5])
            {
                case 'X':
                case 'Y':
                case 'M':
                case 'R':
                case 'T':
                case 'C':
                case 't':
                case 'c':
                case 'D':
                case 'W':
                case 'L':
                case 'l':
                    // Numeric Error Check-(Packet length shorter than the minimum value)
                    if (rxDLength >= USER_COM_ERR_11 + this.operandSize)
                    {
                        //  Check BCC Code
                        sendData = CheckBCC(rcvBuff, 11 - (3 - this.operandSize), revDevNo);

                        // CheckBCC was given the offset 11 - (3 - operandSize), which is 8 +
                        // operandSize. With a 4-digit address that is 12, the same fixed offset
                        // the timer/counter and error-code handlers use.
                        if (sendData == null)
                        {
                            // Define data range of other applications
                            byte[] rxdDataEx = new byte[rcvBuff.Length];
                            // Shifts everything after the letter to index 0 so CheckASCII can test
                            // the first operandSize address characters. The copy is full-length,
                            // so the unused tail stays zero.
                            Array.Copy(rcvBuff, 6, rxdDataEx, 0, rcvBuff.Length - 6);

                            // Check if not Address is not a Hexadecimal number
                            int addressErrorCode = (rcvBuff[5] == 'l') ? 0x10 : USER_COM_ERR_10;
                            // An 'l' request reports a bad address with 0x10, the same code used
                            // for a bad byte count. Every other letter reports it with
                            // USER_COM_ERR_10.
                            sendData = CheckASCII(rxdDataEx, this.operandSize, revDevNo, addressErrorCode, 0);

                            if (sendData == null)
                            {
                                // Define data range of other applications
                                rxdDataEx = new byte[rcvBuff.Length];
                                // A second shift puts the two byte-count characters at index 0 so
                                // they can be checked as hex.
                                Array.Copy(rcvBuff, 6 + this.operandSize, rxdDataEx, 0, rcvBuff.Length - (6 + this.operandSize));

                                // Check if number of bytes is not Hexadecimal
                                sendData = CheckASCII(rxdDataEx, 2, revDevNo, 0x10, 0);

                                // Once this point is reached, the length, BCC, address digits and
                                // count digits have all passed their checks.
                                if (sendData == null)
                                {
                                    // 0x57 is 'W'. The request is rewritten in place into a 'D'
                                    // request whose decimal address is raised by 8008, so the rest
                                    // of the method reads it as a data register. For example,
                                    // "W0010" with operandSize 4 becomes "D8018". Because rcvBuff
                                    // itself is changed, the caller sees the rewritten bytes.
                                    if (rcvBuff[5] == 0x57)
                                    {
                                        rcvBuff[5] = 0x44;

                                        byte[] memoryArea = new byte[this.operandSize + 1];
                                        Array.Copy(rcvBuff, 6, memoryArea, 0, this.operandSize);

                                        // In this branch the address digits are read as decimal.
                                        // In the 'l' branch below they are read as hex.
                                        uint operandNumber = Convert.ToUInt32(GlobalFunctions.ByteArrayToString(memoryArea));

                                        operandNumber += 8008;

                                        // The "d" format pads the new number with leading zeros to
                                        // operandSize digits before it is copied back over the old
                                        // address.
                                        memoryArea = GlobalFunctions.StrToByteArray(string.Format("{0:d" + this.operandSize.ToString() + "}", operandNumber));
                                        Array.Copy(memoryArea, 0, rcvBuff, 6, this.operandSize);
                                    }

                                    byte[] memArea = new byte[this.operandSize + 1];
                                    MonitorOperand mAddress;
                                    // For 'l', the address is hex and becomes a five-digit decimal
                                    // M operand. For example, "0010" gives 16 and "M00016".
                                    if (rcvBuff[5] == 'l')
                                    {
                                        Array.Copy(GetZeroIndexedData(rcvBuff, 6), memArea, this.operandSize);
                                        wordAddressRange = string.Format("{0:d5}", GlobalFunctions.HexToInt(GlobalFunctions.ByteArrayToString(memArea)));

                                        mAddress = new MonitorOperand("M" + wordAddressRange);
                                    }
                                    else
                                    {
                                        // For every other letter, the letter and its digits are
                                        // copied unchanged, giving an operand string such as
                                        // "D0100".
                                        System.Array.Copy(rcvBuff, 5, memArea, 0, 1 + this.operandSize);

                                        mAddress = new MonitorOperand(GlobalFunctions.ByteArrayToString(memArea));
                                    }

                                    byte[] numBytes = new byte[2];
                                    Array.Copy(rcvBuff, 6 + this.operandSize, numBytes, 0, 2);
                                    // Two hex digits, so the requested count falls between 0 and
                                    // 255 before it is compared with numByteDataSizeMax.
                                    int numberOfBytes = GlobalFunctions.HexToInt(GlobalFunctions.ByteArrayToString(numBytes));

                                    // Bit areas need at least one byte and are range-checked with
                                    // numberOfBytes - 1 as the extent. Word areas accept zero and
                                    // use (numberOfBytes - 1) / 2 words. For example, 5 bytes give
                                    // 2, and 0 bytes give 0 because C# integer division truncates
                                    // toward zero.
                                    switch ((char)rcvBuff[5])
                                    {
                                        case 'X':
                                        case 'Y':
                                        case 'M':
                                        case 'R':
                                        case 'l':
                                            if (numberOfBytes < 1 || numByteDataSizeMax < numberOfBytes) { sendData = SetOperandVailedError(revDevNo); }
                                            else if (!mAddress.IsValidOperandRange(EnumDataTypes.Bit, numberOfBytes - 1, EnumPLCTypes.FC6A_D20R4)) { sendData = SetOperandVailedError(revDevNo); }
                                            break;
                                        default:
                                            if (numberOfBytes < 0 || numByteDataSizeMax < numberOfBytes) { sendData = SetOperandVailedError(revDevNo); }
                                            else if (!mAddress.IsValidOperandRange(EnumDataTypes.Word, (numberOfBytes - 1) / 2, EnumPLCTypes.FC6A_D20R4)) { sendData = SetOperandVailedError(revDevNo); }
                                            break;
                                    }

                                    // A null frame here means every range check passed, so the
                                    // data reply is built.
                                    if (sendData == null)
                                    {
                                        int i = 0;
                                        // Four header bytes, two hex characters per requested
                                        // byte, two BCC characters and a CR give 7 + 2n bytes.
                                        sendData = new byte[7 + numberOfBytes * 2];
                                        sendData[i++] = 0x06;
                                        sendData[i++] = revDevNo[0];
                                        sendData[i++] = revDevNo[1];
                                        sendData[i++] = (byte)'0';

                                        // Only 'T' and 'C' are read as TIM_CNTWORD. Every other
                                        // letter, including the lower-case contact letters, is
                                        // read as a plain Word through GetTimCntType.
                                        char memoryType = Convert.ToChar((char)rcvBuff[5]);
                                        EnumOperandTypes operandType = (memoryType.Equals('T') || memoryType.Equals('C'))
                                            ? EnumOperandTypes.TIM_CNTWORD : EnumOperandTypes.Word;

                                        // Each pass reads one word and normally writes 4 hex
                                        // characters. When one byte is left it writes only 2. For
                                        // example, n = 3 gives 4 characters at j = 0 and 2 at j =
                                        // 2, which is 6 in total.
                                        for (int j = 0; j < numberOfBytes; j += 2)
                                        {
                                            // The word is read at the operand's current
                                            // AllocationNumber, which moves forward at the end of
                                            // each pass.
                                            uint w = ReadWordOperand(mAddress.GetTimCntType(operandType), mAddress.AllocationNumber);

                                            ushort wordValue = GlobalFunctions.GetWordValue(w, mAddress.OperandString);
                                            byte[] data = GlobalFunctions.StrToByteArray(string.Format("{0:X4}", wordValue));

                                            // Bit areas send the low byte's characters (2 and 3)
                                            // first. Word areas send the high byte's characters (0
                                            // and 1) first. When the count is odd, the last pass
                                            // sends only the first of the pair.
                                            switch (memoryType)
                                            {
                                                case 'X':
                                                case 'Y':
                                                case 'M':
                                                case 'R':
                                                case 'l':
                                                    sendData[i++] = data[2];
                                                    sendData[i++] = data[3];

                                                    if (j + 1 < numberOfBytes)
                                                    {
                                                        sendData[i++] = data[0];
                                                        sendData[i++] = data[1];
                                                    }
                                                    break;

                                                default:
                                                    sendData[i++] = data[0];
                                                    sendData[i++] = data[1];

                                                    if (j + 1 < numberOfBytes)
                                                    {
                                                        sendData[i++] = data[2];
                                                        sendData[i++] = data[3];
                                                    }
                                                    break;
                                            }

                                            // Moves the operand one word forward for the next
                                            // pass.
                                            mAddress.IncrementWordAddress(1);
                                        }

                                        // The BCC covers only the bytes written so far, the header
                                        // plus data, and is appended as two hex characters.
                                        string checkSumValue = string.Format("{0:X2}", GlobalFunctions.CalculateBCC(sendData, i));

                                        sendData[i++] = (byte)checkSumValue[0];
                                        sendData[i++] = (byte)checkSumValue[1];
                                        sendData[i++] = (byte)GlobalConstants.CR;
                                    }
                                }
                            }
                        }
                    }
                    // Every failed check in this branch has already set sendData to an error
                    // frame, so the frame is returned unchanged.
                    break;

                // 'A' is refused with a command error on FC3A and FC4A before its length is
                // checked. On other models it reads data registers by a hex address.
                case 'A':
                    if (IsFc3a() || IsFc4a()) { sendData = SetCommandError(revDevNo); }
                    // Numeric Error Check-(Packet length shorter than the minimum value)
                    else if (rxDLength >= USER_COM_ERR_11 + this.operandSize)
                    {
                        //  Check BCC Code
                        sendData = CheckBCC(rcvBuff, 11 - (3 - this.operandSize), revDevNo);

                        // This uses the same BCC offset and check sequence as the group above, but
                        // a bad address is always reported with 0x10 here.
                        if (sendData == null)
                        {
                            // Define data range of other applications
                            byte[] rxdDataEx = new byte[rcvBuff.Length];
                            Array.Copy(rcvBuff, 6, rxdDataEx, 0, rcvBuff.Length - 6);

                            // Check if not Address is not a Hexadecimal number
                            sendData = CheckASCII(rxdDataEx, this.operandSize, revDevNo, 0x10, 0);

                            if (sendData == null)
                            {
                                // Define data range of other applications
                                rxdDataEx = new byte[rcvBuff.Length];
                                Array.Copy(rcvBuff, 6 + this.operandSize, rxdDataEx, 0, rcvBuff.Length - (6 + this.operandSize));

                                // Check if number of bytes is not Hexadecimal
                                sendData = CheckASCII(rxdDataEx, 2, revDevNo, 0x10, 0);

                                if (sendData == null)
                                {
                                    byte[] memArea = new byte[this.operandSize + 1];
                                    // The hex address becomes a five-digit decimal D operand. For
                                    // example, "00FF" gives 255 and "D00255".
                                    Array.Copy(GetZeroIndexedData(rcvBuff, 6), memArea, this.operandSize);
                                    int opFrom = GlobalFunctions.HexToInt(GlobalFunctions.ByteArrayToString(memArea));
                                    wordAddressRange = string.Format("{0:d5}", opFrom);

                                    MonitorOperand DataReg = new MonitorOperand("D" + wordAddressRange);

                                    byte[] numBytes = new byte[3];
                                    // Only two count digits are copied. The third byte of numBytes
                                    // stays zero.
                                    Array.Copy(GetZeroIndexedData(rcvBuff, 6 + this.operandSize), numBytes, 2);
                                    int numberOfBytes = GlobalFunctions.HexToInt(GlobalFunctions.ByteArrayToString(numBytes));
                                    // Besides the count limit and the word range check, an address
                                    // of 10000 or more is refused when the PLC is not an FC6A and
                                    // D10000 is not enabled.
                                    if (numberOfBytes < 0 || numByteDataSizeMax < numberOfBytes) { sendData = SetOperandVailedError(revDevNo); }
                                    else if (!DataReg.IsValidOperandRange(EnumDataTypes.Word, (numberOfBytes - 1) / 2, EnumPLCTypes.FC6A_D20R4)) { sendData = SetOperandVailedError(revDevNo); }
                                    else if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && !m_IPLC.IsD10000Enabled() && DataReg.AllocationNumber >= 10000) { sendData = SetOperandVailedError(revDevNo); }

                                    if (sendData == null)
                                    {
                                        int i = 0;
                                        sendData = new byte[7 + numberOfBytes * 2];
                                        sendData[i++] = 0x06;
                                        sendData[i++] = revDevNo[0];
                                        sendData[i++] = revDevNo[1];
                                        sendData[i++] = (byte)'0';

                                        // Unlike the bit areas above, every word here is sent high
                                        // byte first. When the count is odd, the last word sends
                                        // only its high byte's two characters.
                                        for (int j = 0; j < numberOfBytes; j += 2)
                                        {
                                            ushort w = GlobalFunctions.GetWordValue(ReadWordOperand(DataReg.GetTimCntType(EnumOperandTypes.Word), DataReg.AllocationNumber), DataReg.OperandString);

                                            byte[] data = GlobalFunctions.StrToByteArray(string.Format("{0:X4}", w));

                                            sendData[i++] = data[0];
                                            sendData[i++] = data[1];

                                            if (j + 1 < numberOfBytes)
                                            {
                                                sendData[i++] = data[2];
                                                sendData[i++] = data[3];
                                            }

                                            // Moves DataReg to the next word before the next read.
                                            DataReg.IncrementWordAddress(1);
                                        }

                                        string checkSumValue = string.Format("{0:X2}", GlobalFunctions.CalculateBCC(sendData, i));

                                        sendData[i++] = (byte)checkSumValue[0];
                                        sendData[i++] = (byte)checkSumValue[1];
                                        sendData[i++] = (byte)GlobalConstants.CR;
                                    }
                                }
                            }
                        }
                    }
                    break;

                // 'k' reads P operands as double words. The address digits are decimal and the
                // count digits are hex.
                case 'k':
                    // Numeric Error Check-(Packet length shorter than the minimum value)
                    if (rxDLength >= USER_COM_ERR_11 + this.operandSize)
                    {
                        //  Check BCC Code
                        sendData = CheckBCC(rcvBuff, 11 - (3 - this.operandSize), revDevNo);

                        if (sendData == null)
                        {
                            // Define data range of other applications
                            byte[] rxdDataEx = new byte[rcvBuff.Length];
                            Array.Copy(rcvBuff, 6, rxdDataEx, 0, rcvBuff.Length - 6);

                            // Check if not Address is not a Hexadecimal number
                            sendData = CheckASCII(rxdDataEx, this.operandSize, revDevNo, USER_COM_ERR_10, 0);

                            if (sendData == null)
                            {
                                // Define data range of other applications
                                rxdDataEx = new byte[rcvBuff.Length];
                                Array.Copy(rcvBuff, 6 + this.operandSize, rxdDataEx, 0, rcvBuff.Length - (6 + this.operandSize));

                                // Check if number of bytes is not Hexadecimal
                                sendData = CheckASCII(rxdDataEx, 2, revDevNo, 0x10, 0);

                                if (sendData == null)
                                {
                                    // The address digits are copied into a zero-terminated buffer
                                    // before they are converted to text.
                                    byte[] memArea = new byte[this.operandSize + 1];
                                    Array.Copy(GetZeroIndexedData(rcvBuff, 6), memArea, this.operandSize);
                                    uint opReadFrom = Convert.ToUInt32(GlobalFunctions.ByteArrayToString(memArea));
                                    // The "d2" format pads to at least two digits. For example,
                                    // "0005" gives 5 and "P05".
                                    wordAddressRange = string.Format("{0:d2}", opReadFrom);

                                    MonitorOperand DataReg = new MonitorOperand("P" + wordAddressRange);

                                    byte[] numBytes = new byte[2];
                                    Array.Copy(rcvBuff, 6 + this.operandSize, numBytes, 0, 2);
                                    int numberOfBytes = GlobalFunctions.HexToInt(GlobalFunctions.ByteArrayToString(numBytes));
                                    // The range is checked as Double with (numberOfBytes - 1) / 4
                                    // as the extent. For example, 8 bytes give 1 and 3 bytes give
                                    // 0.
                                    if (numberOfBytes < 0 || numByteDataSizeMax < numberOfBytes) { sendData = SetOperandVailedError(revDevNo); }
                                    else if (!DataReg.IsValidOperandRange(EnumDataTypes.Double, (numberOfBytes - 1) / 4, EnumPLCTypes.FC6A_D20R4)) { sendData = SetOperandVailedError(revDevNo); }

                                    if (sendData == null)
                                    {
                                        int i = 0;
                                        // The reply size follows the requested byte count (7 +
                                        // 2n), not whole double words, because the loop below
                                        // stops inside a value once the count runs out.
                                        sendData = new byte[7 + numberOfBytes * 2];

                                        sendData[i++] = 0x06;
                                        sendData[i++] = revDevNo[0];
                                        sendData[i++] = revDevNo[1];
                                        sendData[i++] = (byte)'0';

                                        // Each pass reads one double word and writes up to 8 hex
                                        // characters. For example, n = 6 writes 8 characters at j
                                        // = 0 and 4 at j = 4, which is 12 in total.
                                        for (int j = 0; j < numberOfBytes; j += 4)
                                        {
                                            uint doubleWordValue = GlobalFunctions.GetDoubleWordValue(
                                                ReadDoubleWordOperand(
                                                    DataReg.GetTimCntType(EnumOperandTypes.Word),
                                                    DataReg.AllocationNumber),
                                                DataReg.OperandString);

                                            // X8 gives eight characters: characters 0 to 3 hold
                                            // the upper word and 4 to 7 the lower word.
                                            byte[] Data = GlobalFunctions.StrToByteArray(string.Format("{0:X8}", doubleWordValue));

                                            // When IsEndianUpperWord is set, the upper word is
                                            // sent first. Otherwise the lower word's characters (4
                                            // to 7) come before the upper word's (0 to 3). Each
                                            // nested test drops the remaining bytes when the count
                                            // ends partway through a value.
                                            if (GlobalFunctions.IsEndianUpperWord)
                                            {
                                                sendData[i++] = Data[0];
                                                sendData[i++] = Data[1];
                                                if (j + 1 < numberOfBytes)
                                                {
                                                    sendData[i++] = Data[2];
                                                    sendData[i++] = Data[3];
                                                    if (j + 2 < numberOfBytes)
                                                    {
                                                        sendData[i++] = Data[4];
                                                        sendData[i++] = Data[5];
                                                        if (j + 3 < numberOfBytes)
                                                        {
                                                            sendData[i++] = Data[6];
                                                            sendData[i++] = Data[7];
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                sendData[i++] = Data[4];
                                                sendData[i++] = Data[5];
                                                if (j + 1 < numberOfBytes)
                                                {
                                                    sendData[i++] = Data[6];
                                                    sendData[i++] = Data[7];
                                                    if (j + 2 < numberOfBytes)
                                                    {
                                                        sendData[i++] = Data[0];
                                                        sendData[i++] = Data[1];
                                                        if (j + 3 < numberOfBytes)
                                                        {
                                                            sendData[i++] = Data[2];
                                                            sendData[i++] = Data[3];
                                                        }
                                                    }
                                                }
                                            }

                                            // This branch advances by IncrementOperand, while the
                                            // word branches use IncrementWordAddress.
                                            DataReg.IncrementOperand(1);
                                        }

                                        // The checksum covers the header and every data character
                                        // written, then the CR ends the frame.
                                        string checkSumValue = string.Format("{0:X2}", GlobalFunctions.CalculateBCC(sendData, i));

                                        sendData[i++] = (byte)checkSumValue[0];
                                        sendData[i++] = (byte)checkSumValue[1];
                                        sendData[i++] = (byte)GlobalConstants.CR;
                                    }
                                }
                            }
                        }
                    }
                    break;
            }

            // This is null for a letter outside the three groups or a packet that is too short.
            // Otherwise it is an error frame or a data frame.
            return sendData;
        }

        /// <summary>
        /// Parse data to Read N Number of Timer/Counter values from the API
        /// </summary>
        /// <param name="rcvBuff"></param>
        /// <param name="revDevNo"></param>
        /// <param name="numByteDataSizeMax"></param>
        private byte[] ProcessReadNTimerCounterValues(byte[] rcvBuff, byte[] revDevNo, uint numByteDataSizeMax)
        {
            // Stays null when the letter is not '_' or '`' or the packet is shorter than
            // USER_COM_ERR_15.
            byte[] sendData = null;
            int rxDLength = rcvBuff.Length;
            // These locals are filled by ReadTimCntInfo for each timer or counter in turn and then
            // packed into that entry's status byte.
            bool bCommand = false;          // true : Continue rung command to next timer/counter value
            bool bDone = false;             // true : set.
            ushort preValue = 0;
            ushort presentValue = 0;
            bool bRelay = false;
            int accumulatorValue = 0;
            bool bTimCntChanged = false;
            byte[] tmpData = null;

            // Check that the memory areas that are supported
            switch ((char)rcvBuff[5])
            {
                // '_' selects timers and '`' selects counters (see the mapping below). Both use a
                // fixed 4-digit decimal address and a 2-digit hex count.
                case '_':
                case '`':
                    // Numeric Error Check-(Packet length shorter than the minimum value)
                    if (rxDLength >= USER_COM_ERR_15)
                    {
                        //  Check BCC Code
                        sendData = CheckBCC(rcvBuff, 12, revDevNo);

                        // This handler uses a fixed BCC offset of 12, unlike the N-byte handler,
                        // whose offset depends on operandSize.
                        if (sendData == null)
                        {
                            // Define data range of other applications
                            tmpData = GetZeroIndexedData(rcvBuff, 6);
                            // The four characters after the letter must be hex digits, or
                            // USER_COM_ERR_10 is reported.
                            sendData = CheckASCII(tmpData, 4, revDevNo, USER_COM_ERR_10, 0);

                            if (sendData == null)
                            {
                                tmpData = GetZeroIndexedData(rcvBuff, USER_COM_ERR_10);
                                // The two count characters are checked here and reported with 0x10
                                // if either is not a hex digit.
                                sendData = CheckASCII(tmpData, 2, revDevNo, 0x10, 0);

                                if (sendData == null)
                                {
                                    // Holds the letter plus four address digits. The letter is
                                    // overwritten with 'T' or 'C' so MonitorOperand receives an
                                    // ordinary timer or counter name.
                                    byte[] memArea = new byte[5];
                                    tmpData = GetZeroIndexedData(rcvBuff, 5);
                                    System.Array.Copy(tmpData, memArea, 5);

                                    // OpFrom is the decimal start number. It is passed to
                                    // ReadTimCntInfo and raised by one after each entry.
                                    int OpFrom = Convert.ToInt32(GlobalFunctions.ByteArrayToString(GetZeroIndexedData(memArea, 1)));
                                    EnumOperandTypes memoryType;
                                    if (rcvBuff[5] == '_')
                                    {
                                        memoryType = EnumOperandTypes.TIM;
                                        memArea[0] = (byte)'T';
                                    }
                                    else
                                    {
                                        memoryType = EnumOperandTypes.CNT;
                                        memArea[0] = (byte)'C';
                                    }

                                    MonitorOperand mOperand = new MonitorOperand(GlobalFunctions.ByteArrayToString(memArea));

                                    byte[] numBytes = new byte[3];
                                    tmpData = GetZeroIndexedData(rcvBuff, 10);
                                    System.Array.Copy(tmpData, numBytes, 2);
                                    // The count is two hex digits, read from index 10.
                                    int numberOfValue = GlobalFunctions.HexToInt(GlobalFunctions.ByteArrayToString(numBytes));
                                    // FC3A accepts 1 to 48 values per request, and other models
                                    // accept 1 to 20. Zero is refused on both.
                                    if (IsFc3a())
                                    {
                                        if (numberOfValue < 1 || 48 < numberOfValue) { sendData = SetOperandVailedError(revDevNo); }
                                    }
                                    else
                                    {
                                        if (numberOfValue < 1 || 20 < numberOfValue) { sendData = SetOperandVailedError(revDevNo); }
                                    }
                                    if (sendData == null)
                                    {
                                        // The whole run from the start operand is range-checked as
                                        // numberOfValue - 1 words.
                                        if (!mOperand.IsValidOperandRange(EnumDataTypes.Word, numberOfValue - 1, EnumPLCTypes.FC6A_D20R4))
                                        { sendData = SetOperandVailedError(revDevNo); }
                                        else
                                        {
                                            int i = 0;
                                            // Each entry takes USER_COM_ERR_10 bytes in the
                                            // buffer. The loop writes ten bytes per entry: four
                                            // for the present value, four for the preset and two
                                            // for the status byte.
                                            sendData = new byte[7 + numberOfValue * USER_COM_ERR_10];
                                            sendData[i++] = 0x06;
                                            sendData[i++] = revDevNo[0];
                                            sendData[i++] = revDevNo[1];
                                            sendData[i++] = (byte)'0';

                                            // These are reset to their initial values before the
                                            // loop. Each call to ReadTimCntInfo overwrites them
                                            // through ref.
                                            bCommand = false;
                                            bDone = false;
                                            preValue = 0;
                                            presentValue = 0;
                                            bRelay = false;
                                            accumulatorValue = 0;

                                            // The changed flag is sampled once, so every entry in
                                            // this reply carries the same 0x20 bit.
                                            bTimCntChanged = IsTimCntChanged();

                                            for (int j = 0; j < numberOfValue; j++)
                                            {
                                                // This reads one timer or counter by type and number
                                                // into the locals passed by ref.
                                                ReadTimCntInfo(memoryType, OpFrom, ref bCommand, ref bDone, ref presentValue, ref preValue, ref bRelay, ref accumulatorValue);

                                                tmpData = GlobalFunctions.StrToByteArray(string.Format("{0:X4}", presentValue));
                                                // The present value and then the preset are each
                                                // sent low byte first: characters 2 and 3 of the X4
                                                // text, then 0 and 1.
                                                sendData[i++] = tmpData[2];
                                                sendData[i++] = tmpData[3];
                                                sendData[i++] = tmpData[0];
                                                sendData[i++] = tmpData[1];
                                                tmpData = GlobalFunctions.StrToByteArray(string.Format("{0:X4}", preValue));
                                                sendData[i++] = tmpData[2];
                                                sendData[i++] = tmpData[3];
                                                sendData[i++] = tmpData[0];
                                                sendData[i++] = tmpData[1];

                                                // The status byte sets USER_COM_ERR_RXD_CANCEL for
                                                // bCommand, 0x40 for bRelay, 0x20 while nothing has
                                                // changed, and 0x01 for bDone.
                                                byte byt = 0;
                                                byt |= (byte)((bCommand == true) ? USER_COM_ERR_RXD_CANCEL : 0);
                                                byt |= (byte)((bRelay == true) ? 0x40 : 0);
                                                byt |= (byte)((!bTimCntChanged) ? 0x20 : 0);                     // (!)BitOff when ON
                                                byt |= (byte)((bDone == true) ? 1 : 0);

                                                // accumulatorValue adds 0x08 for 1019 or 1033, 0x10
                                                // for 1020 or 1034, and both (0x18) for 1022. 1021
                                                // and any other value add nothing.
                                                switch (accumulatorValue)
                                                {
                                                    case 1021:
                                                        break;
                                                    case 1019:
                                                    case 1033:
                                                        byt |= (byte)(0x08);
                                                        break;
                                                    case 1022:
                                                        byt |= (byte)(0x18);
                                                        break;
                                                    case 1020:
                                                    case 1034:
                                                        byt |= (byte)(0x10);
                                                        break;
                                                    default:
                                                        break;
                                                }

                                                // The status byte is sent as two hex characters,
                                                // completing the entry.
                                                tmpData = GlobalFunctions.StrToByteArray(string.Format("{0:X2}", byt));
                                                sendData[i++] = tmpData[0];
                                                sendData[i++] = tmpData[1];

                                                // Moves to the next timer or counter number for the
                                                // next entry.
                                                OpFrom++;
                                            }

                                            // The BCC covers the header and all entries, then the
                                            // CR ends the frame.
                                            string checkSumValue = string.Format("{0:X2}", GlobalFunctions.CalculateBCC(sendData, i));
                                            sendData[i++] = (byte)checkSumValue[0];
                                            sendData[i++] = (byte)checkSumValue[1];
                                            sendData[i++] = (byte)GlobalConstants.CR;

                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
            }

            // This is null for an unsupported letter or a packet that is too short. Otherwise it
            // is an error frame or the built reply.
            return sendData;
        }


        /// <summary>
        /// Parse data to Read the Error Code Memory
        /// </summary>
        /// <param name="rcvBuff"></param>
        /// <param name="revDevNo"></param>
        /// <param name="numByteDataSizeMax"></param>
        private byte[] ProcessReadErrorCodeCommand(byte[] rcvBuff, byte[] revDevNo, uint numByteDataSizeMax)
        {
            byte[] sendData = null;
            int rxDLength = rcvBuff.Length;
            byte[] tmpData = null;

            // Check Command Length is Minimum Reguired or not (Dev No and Address and Number of Bytes)
            if (rxDLength < USER_COM_ERR_15)
            {
                // A packet that is too short gets no reply at all, unlike a bad BCC or digit
                // check, which returns an error frame.
                return null;
            }

            // The BCC is checked from a fixed offset of 12, the same layout as the timer/counter
            // request.
            sendData = CheckBCC(rcvBuff, 12, revDevNo);
            if (sendData != null)
            {
                return sendData;
            }

            // Define data range of other applications
            tmpData = GetZeroIndexedData(rcvBuff, 6);
            // The four address characters must be hex digits, or USER_COM_ERR_10 is returned.
            sendData = CheckASCII(tmpData, 4, revDevNo, USER_COM_ERR_10, 0);
            if (sendData != null)
            {
                return sendData;
            }

            tmpData = GetZeroIndexedData(rcvBuff, USER_COM_ERR_10);
            // The two count characters are checked as hex and reported with 0x10.
            sendData = CheckASCII(tmpData, 2, revDevNo, 0x10, 0);
            if (sendData != null)
            {
                return sendData;
            }

            byte[] calDevNo = new byte[5];
            tmpData = GetZeroIndexedData(rcvBuff, 6);
            System.Array.Copy(tmpData, calDevNo, 4);
            // The address is read as a decimal word index into the error area. Only 0 to 5 are
            // accepted.
            int OpFrom = System.Convert.ToInt32(GlobalFunctions.ByteArrayToString(calDevNo));
            if (OpFrom > 5)
            {
                sendData = SetOperandVailedError(revDevNo);
                return sendData;
            }

            // The letter from index 5 is kept and the four address digits are replaced with '0',
            // so the whole area is always read from its first word. The operand string is "E0000"
            // when the dispatcher routed an 'E'.
            byte[] memArea = new byte[9];
            System.Array.Copy(GetZeroIndexedData(rcvBuff, 5), memArea, 5);
            for (int k = 1; k < 5; k++)
            {
                memArea[k] = (byte)'0';
            }

            byte[] numBytes = new byte[3];
            System.Array.Copy(GetZeroIndexedData(rcvBuff, USER_COM_ERR_10), numBytes, 2);
            // The count is two hex digits, giving a number of bytes.
            int numberOfBytes = System.Convert.ToInt32(GlobalFunctions.HexToInt(GlobalFunctions.ByteArrayToString(numBytes)));

            // The count must be even and must end within the 12-byte area. For example, start word
            // 2 with 8 bytes ends at 12 and is accepted, while 10 bytes would end at 14 and is
            // refused.
            if (numberOfBytes % 2 != 0 || OpFrom * 2 + numberOfBytes > 12)
            {
                sendData = SetOperandVailedError(revDevNo);
                return sendData;
            }

            int i = 0;
            sendData = new byte[8 + numberOfBytes * 2];
            sendData[i++] = 0x06;
            sendData[i++] = revDevNo[0];
            sendData[i++] = revDevNo[1];
            sendData[i++] = (byte)'0';

            // A 12-byte list is filled by ReadNByteData for the whole area. Only the requested
            // slice is then sent.
            List<byte> errorData = new List<byte>(new byte[12]);
            ReadNByteData(
                new MonitorOperand(GlobalFunctions.ByteArrayToString(memArea)),
                12,
                errorData
                );

            // This sends bytes OpFrom*2 up to, but not including, OpFrom*2 + numberOfBytes, two
            // hex characters each. For example, start word 1 with 4 bytes sends bytes 2 to 5 as 8
            // characters.
            for (int j = OpFrom * 2; j < (OpFrom * 2 + numberOfBytes); j++)
            {
                string data = string.Format("{0:X2}", errorData[j]);
                sendData[i++] = (byte)data[0];
                sendData[i++] = (byte)data[1];
            }

            // The BCC covers the header and the hex data characters written so far.
            string checkSumValue = string.Format("{0:X2}", GlobalFunctions.CalculateBCC(sendData, i));

            sendData[i++] = (byte)checkSumValue[0];
            sendData[i++] = (byte)checkSumValue[1];
            sendData[i++] = (byte)GlobalConstants.CR;

            return sendData;
        }

        /// <summary>
        /// Parse data to Read the Operating Status of the PLC
        /// </summary>
        /// <param name="rcvBuff"></param>
        /// <param name="revDevNo"></param>
        /// <param name="numByteDataSizeMax"></param>
        private byte[] ProcessReadPLCOperatingStatusCommand(byte[] rcvBuff, byte[] revDevNo, uint numByteDataSizeMax)
        {
            byte[] sendData = null;
            int rxDLength = rcvBuff.Length;
            byte[] tmpData = null;

            // Check Command Length is Minimum Reguired or not (Dev No and Address and Number of Bytes)
            if (rxDLength < 9)
            {
                // A packet too short to hold the header and BCC gets no reply.
                return null;
            }

            // This request has no address or count fields, so the BCC starts at offset 6.
            sendData = CheckBCC(rcvBuff, 6, revDevNo);
            if (sendData != null)
            {
                return sendData;
            }

            int i = 0;
            // The 48-byte buffer has room for the header, 40 status bytes, the BCC, a CR and one
            // extra byte that is removed at the end.
            sendData = new byte[48];
            sendData[i++] = 0x06;
            sendData[i++] = revDevNo[0];
            sendData[i++] = revDevNo[1];
            sendData[i++] = (byte)'0';

            byte[] Stat = new byte[40];
            // If the status cannot be read, the buffer is returned as it stands: the four header
            // bytes followed by zeros, with no BCC.
            if (!ReadStatus(Stat))
            {
                return sendData;
            }

            // The first status byte is inverted: 0x30 becomes 0x31, and any other value becomes
            // 0x30.
            sendData[i++] = (byte)((Stat[0] == 0x30) ? 0x31 : 0x30);
            sendData[i++] = Stat[1];
            sendData[i++] = Stat[2];

            // Models other than FC3A_CU_1M send status bytes 3 to 39 as they are. FC3A_CU_1M sends
            // only Stat[3], as two hex characters.
            if (GlobalFunctions.PLCType != EnumPLCTypes.FC3A_CU_1M)
            {
                Array.Copy(Stat, 3, sendData, i, 37);
                i += 37;
            }
            else
            {
                tmpData = GlobalFunctions.StrToByteArray(string.Format("{0:X2}", Stat[3]));
                sendData[i++] = tmpData[0];
                sendData[i++] = tmpData[1];
            }

            // The BCC covers the header and whichever status bytes were written.
            string checkSumValue = string.Format("{0:X2}", GlobalFunctions.CalculateBCC(sendData, i));

            sendData[i++] = (byte)checkSumValue[0];
            sendData[i++] = (byte)checkSumValue[1];
            sendData[i++] = (byte)GlobalConstants.CR;
            sendData[i++] = 0x0;
            // A zero byte is written and then cut off by resizing to i - 1, so the frame ends at
            // the CR. For example, the non-FC3A_CU_1M path gives 4 + 40 + 3 = 47 bytes.
            System.Array.Resize(ref sendData, i - 1);

            return sendData;
        }

        /// <summary>
        /// read scan time
        /// </summary>
        /// <param name="rcvBuff"></param>
        /// <param name="revDevNo"></param>
        /// <param name="numByteDataSizeMax"></param>
        /// <returns></returns>
        private byte[] ProcessReadScanTimeCommand(byte[] rcvBuff, byte[] revDevNo, uint numByteDataSizeMax)
        {
            byte[] sendData = null;
            int rxDLength = rcvBuff.Length;
            byte[] tmpData = null;

            // Check Command Length is Minimum Reguired or not (Dev No and Address and Number of Bytes)
            if (rxDLength < 9)
            {
                // A packet that is too short gets no reply.
                return null;
            }

            // There are no data fields in this request, so the BCC check at offset 6 is the only
            // validation.
            sendData = CheckBCC(rcvBuff, 6, revDevNo);
            if (sendData != null)
            {
                return sendData;
            }

            int i = 0;
            // The reply writes 15 bytes: the header, two 4-character hex values, the BCC and a CR.
            sendData = new byte[USER_COM_ERR_15];
            sendData[i++] = 0x06;
            sendData[i++] = revDevNo[0];
            sendData[i++] = revDevNo[1];
            sendData[i++] = (byte)'0';

            ushort Current;
            ushort Maximum;
            // If the scan time cannot be read, only the header is filled and the rest of the
            // buffer stays zero, with no BCC.
            if (!ReadScanTime(out Current, out Maximum))
            {
                return sendData;
            }

            tmpData = new byte[5];
            // The current scan time is sent first, as four hex characters with the high byte
            // first.
            tmpData = GlobalFunctions.StrToByteArray(string.Format("{0:X4}", Current));
            sendData[i++] = tmpData[0];
            sendData[i++] = tmpData[1];
            sendData[i++] = tmpData[2];
            sendData[i++] = tmpData[3];

            byte[] tmpData1 = new byte[5];
            // The maximum scan time follows, in the same four-character form.
            tmpData1 = GlobalFunctions.StrToByteArray(string.Format("{0:X4}", Maximum));
            sendData[i++] = tmpData1[0];
            sendData[i++] = tmpData1[1];
            sendData[i++] = tmpData1[2];
            sendData[i++] = tmpData1[3];

            // The BCC covers the header and both values.
            string checkSumValue = string.Format("{0:X2}", GlobalFunctions.CalculateBCC(sendData, i));
            sendData[i++] = (byte)checkSumValue[0];
            sendData[i++] = (byte)checkSumValue[1];
            sendData[i++] = (byte)GlobalConstants.CR;

            return sendData;
        }

        /// <summary>
        /// read current verion
        /// </summary>
        /// <param name="rcvBuff"></param>
        /// <param name="revDevNo"></param>
        /// <param name="numByteDataSizeMax"></param>
        /// <returns></returns>
        private byte[] ProcessReadPLCSysProgVerCommand(byte[] rcvBuff, byte[] revDevNo, uint numByteDataSizeMax)
        {
            byte[] sendData = null;
            int rxDLength = rcvBuff.Length;
            byte[] tmpData = null;

            // Check Command Length is Minimum Reguired or not (Dev No and Address and Number of Bytes)
            if (rxDLength < 9)
            {
                // sendData is still null here, so a packet that is too short gets no reply.
                return sendData;
            }

            // This request carries no fields past the command letter, so only the BCC is checked.
            sendData = CheckBCC(rcvBuff, 6, revDevNo);
            if (sendData != null)
            {
                return sendData;
            }

            int i = 0;
            // The reply writes 11 bytes: the header, four version characters, the BCC and a CR.
            sendData = new byte[USER_COM_ERR_11];
            sendData[i++] = 0x06;
            sendData[i++] = revDevNo[0];
            sendData[i++] = revDevNo[1];
            sendData[i++] = (byte)'0';

            int version = GetFirmwareVersion();
            // A version of 0 is treated as unavailable, and only the header is filled in the
            // returned buffer.
            if (version == 0)
            {
                return sendData;
            }

            tmpData = new byte[5];
            // Only the first four characters of the hex text are sent.
            tmpData = GlobalFunctions.StrToByteArray(string.Format("{0:X4}", version));
            sendData[i++] = tmpData[0];
            sendData[i++] = tmpData[1];
            sendData[i++] = tmpData[2];
            sendData[i++] = tmpData[3];

            // The BCC covers the header and the four version characters.
            string checkSumValue = string.Format("{0:X2}", GlobalFunctions.CalculateBCC(sendData, i));
            sendData[i++] = (byte)checkSumValue[0];
            sendData[i++] = (byte)checkSumValue[1];
            sendData[i++] = (byte)GlobalConstants.CR;

            return sendData;
        }

        /// <summary>
        /// Parse data to Read from the API
        /// </summary>
        /// <param name="rcvBuff"></param>
        /// <param name="revDevNo"></param>
        /// <param name="numByteDataSizeMax"></param>
        private byte[] ProcessReadRequest(byte[] rcvBuff, byte[] revDevNo, uint numByteDataSizeMax)
        {
            int rxDLength = rcvBuff.Length;
            byte[] sendData = null;

            // The letter at index 5 is tested against each request family in this order, and the
            // first match handles it. A letter that matches none gets a command error here, not
            // null.
            if (IsNByteReadWriteCommand((char)rcvBuff[5]))
            {
                sendData = ProcessNByteReadData(rcvBuff, revDevNo, numByteDataSizeMax);
            }
            else if (IsOneBitReadWriteCommand((char)rcvBuff[5]))
            {
                sendData = ProcessOneBitReadData(rcvBuff, revDevNo, numByteDataSizeMax);
            }
            else if (IsReadNTimerCounterCommand((char)rcvBuff[5]))
            {
                sendData = ProcessReadNTimerCounterValues(rcvBuff, revDevNo, numByteDataSizeMax);
            }
            else if (((char)rcvBuff[5]).Equals('E'))
            {
                sendData = ProcessReadErrorCodeCommand(rcvBuff, revDevNo, numByteDataSizeMax);
            }
            else if (((char)rcvBuff[5]).Equals('S'))
            {
                sendData = ProcessReadPLCOperatingStatusCommand(rcvBuff, revDevNo, numByteDataSizeMax);
            }
            else if (((char)rcvBuff[5]).Equals('K'))
            {
                sendData = ProcessReadScanTimeCommand(rcvBuff, revDevNo, numByteDataSizeMax);
            }
            else if (((char)rcvBuff[5]).Equals('N'))
            {
                sendData = ProcessReadPLCSysProgVerCommand(rcvBuff, revDevNo, numByteDataSizeMax);
            }
            else
            {
                return SetCommandError(revDevNo);
            }

            // This passes on the handler's result unchanged, including null when the handler found
            // the packet too short.
            return sendData;
        }

        /// <summary>
        /// Parse data to Clear the Operand Data from the API
        /// </summary>
        /// <param name="rcvBuff"></param>
        /// <param name="revDevNo"></param>
        /// <returns></returns>
        private byte[] ProcessClearOperandDataRequest(byte[] rcvBuff, byte[] revDevNo)
        {
            byte[] sendData = null;
            int rxDLength = rcvBuff.Length;

            // Check Command Length is Minimum Reguired or not (Dev No and Address and Number of Bytes)
            if (rxDLength < 9)
            {
                // A packet that is too short gets no reply and clears nothing.
                return sendData;
            }

            // The BCC is checked before any memory is cleared, so a corrupted request leaves the
            // memory untouched.
            sendData = CheckBCC(rcvBuff, 6, revDevNo);

            if (sendData != null)
            {
                return sendData;
            }

            // The letter at index 5 picks the memory area to clear. Upper- and lower-case 'T' and
            // 'C' clear separate areas.
            switch ((char)rcvBuff[5])
            {
                case 'X':
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.InputRelay);
                    break;
                case 'Y':
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.OutputRelay);
                    break;
                case 'M':
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.InternalRelay);
                    break;
                case 'R':
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.ShiftRegister);
                    break;
                case 'T':
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.Timer);
                    break;
                case 't':
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.TimerContact);
                    break;
                case 'C':
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.Counter);
                    break;
                case 'c':
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.CounterContact);
                    break;
                case 'D':
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.Data);
                    break;
                case 'L':
                    // Link relays can be cleared only on FC3A. Other models get a command error,
                    // and nothing is cleared.
                    if (this.IsFc3a())
                    {
                        m_DeviceMemory.ClearOperandData(EnumOperandTypes.LinkRelay);
                    }
                    else
                    {
                        return SetCommandError(revDevNo);
                    }
                    break;
                // 'E' clears the simulator's error data rather than an operand area.
                case 'E':
                    ClearErrorData();
                    break;
                // 'I' clears nothing but is still acknowledged with the normal reply below.
                case 'I':
                    break;
                // 'Z' clears eight areas: X, Y, M, R, the timer and counter contact areas, D and
                // L. The Timer and Counter areas themselves are left as they are, and link relays
                // are cleared here whatever the model.
                case 'Z':
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.InputRelay);
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.OutputRelay);
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.InternalRelay);
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.ShiftRegister);
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.TimerContact);
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.CounterContact);
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.Data);
                    m_DeviceMemory.ClearOperandData(EnumOperandTypes.LinkRelay);
                    break;
                // An unknown letter returns a command error before any memory is changed.
                default:
                    return SetCommandError(revDevNo);
            }

            int i = 0;
            // The acknowledgement has no data: four header bytes, two BCC characters and a CR.
            sendData = new byte[7];
            sendData[i++] = 0x06;
            sendData[i++] = revDevNo[0];
            sendData[i++] = revDevNo[1];
            sendData[i++] = (byte)'0';
            // The BCC is computed over the four header bytes only.
            string checkSumValue = string.Format("{0:X2}", GlobalFunctions.CalculateBCC(sendData, i));
            sendData[i++] = (byte)checkSumValue[0];
            sendData[i++] = (byte)checkSumValue[1];
            sendData[i++] = (byte)GlobalConstants.CR;

            return sendData;
        }

    }
}
