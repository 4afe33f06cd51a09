/*
 * Builds simulated PLC replies to text-framed write requests and to single-bit read requests. In
 * each frame the byte at index 5 picks the command or operand letter, and the operand number
 * follows from index 6. ProcessWriteRequest routes a write by that letter to the one-bit, N-byte
 * or preset-confirm handler, or replies with a command error. The handlers check the frame in a
 * fixed order (length, hex characters, BCC, operand digits, operand range) and return the first
 * error frame from CheckASCII, CheckBCC or SetOperandVailedError; a null from those helpers means
 * that step passed. On success the simulated memory is written or read and a short ACK frame is
 * returned, while a null result means no reply.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.RungManagement;
namespace WindLDR.MonitorSimulationManager.Simulation
{
  public partial class SimPLC : PLC
  {
    /// <summary>
    /// Handles an N-byte write. The operand number takes operandSize characters from index 6, and
    /// two hex characters at 6 + operandSize give the byte count. The data starts at 8 +
    /// operandSize with two characters per byte, and the BCC follows at 8 + operandSize + count *
    /// 2. Three groups of letters take separate paths below; a letter not listed returns null.
    /// </summary>
    private byte[] ProcessNByteWriteData(byte[] rcvBuff, byte[] revDevNo, uint numByteDataSizeMax)
    {
      byte[] sndBuff = null;
      int intlength = rcvBuff.Length;
      switch (rcvBuff[5])
      {
        case (byte)'C':
        case (byte)'D':
        case (byte)'L':
        case (byte)'M':
        case (byte)'R':
        case (byte)'T':
        case (byte)'W':
        case (byte)'X':
        case (byte)'Y':
        case (byte)'c':
        case (byte)'l':
        case (byte)'t':
          // check for minimum packet size
          if (intlength >= 8 + this.operandSize)
          {
            // byteData starts at the byte-count field so that CheckASCII can check its two
            // characters.
            byte[] byteData = new byte[rcvBuff.Length];
            Array.Copy(rcvBuff, 6 + this.operandSize, byteData, 0, rcvBuff.Length - (6 + this.operandSize));
            // check count of bytes
            sndBuff = this.CheckASCII(byteData, 2, revDevNo, 16, 0);
            if (sndBuff == null)
            {
              byte[] byteDataSize = new byte[3];
              Array.Copy(rcvBuff, 6 + this.operandSize, byteDataSize, 0, 2);
              // The two count characters are read as hex, so "0A" gives int32CountSize 10, a data
              // field of 20 characters.
              int int32CountSize = GlobalFunctions.HexToInt(GlobalFunctions.ByteArrayToString(byteDataSize));

              // The frame must hold the whole data span before the BCC position derived from the
              // count is used; a shorter frame leaves sndBuff null, so no reply is produced.
              if (intlength >= (int32CountSize * 2) + USER_COM_ERR_11 + this.operandSize)
              {
                // check frame BCC
                sndBuff = this.CheckBCC(rcvBuff, (int32CountSize * 2) + 8 + this.operandSize, revDevNo);
                if (sndBuff == null)
                {
                  // The header, count and BCC have passed by now; byteData is rebuilt from index 6
                  // so the operand digits are checked next.
                  byteData = new byte[rcvBuff.Length];
                  Array.Copy(rcvBuff, 6, byteData, 0, rcvBuff.Length - 6);
                  // The 'l' form gives its operand number in hex and reports a bad digit with code
                  // 16; the other letters use USER_COM_ERR_10.
                  int int32ErrorCode = (rcvBuff[5] == 'l') ? 16 : USER_COM_ERR_10;
                  // check operand data for the valid hex data
                  sndBuff = this.CheckASCII(byteData, this.operandSize, revDevNo, int32ErrorCode, 0);
                  if (sndBuff == null)
                  {
                    // reverse conversion: from checked external value to the internal representation
                    if (rcvBuff[5] == WRITE_REQUEST)
                    {
                      // The letter in the caller's own buffer is overwritten with 'D', and the
                      // decimal operand number is shifted by 8015 and written back zero-padded to
                      // operandSize digits. The rest of the method therefore treats the request as
                      // a D write. Example with operandSize 4: "0001" becomes 8016, written back
                      // as "8016".
                      rcvBuff[5] = (byte)'D';
                      byte[] byteTemp = new byte[this.operandSize + 1];
                      Array.Copy(rcvBuff, 6, byteTemp, 0, this.operandSize);
                      uint uiBitBuff = Convert.ToUInt32(GlobalFunctions.ByteArrayToString(byteTemp));
                      Array.Copy(GlobalFunctions.StrToByteArray(string.Format("{0:d" + this.operandSize.ToString() + "}",
                              uiBitBuff + 8015u)), 0, rcvBuff, 6, this.operandSize);
                    }
                    // get the data only of the designated operand

                    byte[] byteOperand = new byte[2 + this.operandSize];
                    MonitorOperand operand;
                    // For 'l' the hex operand number becomes an M operand with five decimal
                    // digits: "0010" gives 16 and so "M00016". Other letters are taken as written,
                    // letter plus digits, such as "D0100".
                    if (rcvBuff[5] == 'l')
                    {
                      Array.Copy(GetZeroIndexedData(rcvBuff, 6), byteOperand, this.operandSize);

                      string strTemp = string.Format("{0:d5}", GlobalFunctions.HexToInt(GlobalFunctions.ByteArrayToString(byteOperand)));
                      operand = new MonitorOperand("M" + strTemp);
                    }
                    else
                    {
                      Array.Copy(rcvBuff, 5, byteOperand, 0, 1 + this.operandSize);
                      operand = new MonitorOperand(GlobalFunctions.ByteArrayToString(byteOperand));
                    }
                    // Operand Range Check
                    switch (rcvBuff[5])
                    {
                      // Bit areas count in bytes, so at least one byte is required and the range
                      // check covers count - 1 further bytes past the start address.
                      case (byte)'M':
                      case (byte)'X':
                      case (byte)'Y':
                      case (byte)'R':
                      case (byte)'l':
                        // numByteDataSizeMax caps the byte count for every operand kind, here and
                        // in the default branch.
                        if (int32CountSize < 1 || numByteDataSizeMax < (uint)int32CountSize)
                        {
                          sndBuff = this.SetOperandVailedError(revDevNo);
                        }
                        else if (!operand.IsValidOperandRange(EnumDataTypes.Byte, int32CountSize - 1, EnumPLCTypes
                          .FC6A))
                        {
                          sndBuff = this.SetOperandVailedError(revDevNo);
                        }
                        break;
                      // Word operands take two bytes per word, so (count - 1) / 2 is the number of
                      // extra words after the first. A count of 4 gives 1, meaning two words
                      // starting at the operand address.
                      default:
                        if (int32CountSize < 0 || numByteDataSizeMax < (uint)int32CountSize)
                        {
                          sndBuff = this.SetOperandVailedError(revDevNo);
                        }
                        else if (!operand.IsValidOperandRange(EnumDataTypes.Integer, (int32CountSize - 1) / 2, EnumPLCTypes
                          .FC6A))
                        {
                          sndBuff = this.SetOperandVailedError(revDevNo);
                        }
                        break;
                    }
                    // store operand data
                    if (sndBuff == null)
                    {
                      // generate decimal data value
                      List<int> intData = new List<int>();
                      // Each pass reads four characters, one 16-bit word. Values are collected
                      // first, so nothing is written unless every chunk is valid hex.
                      for (int charIndex = 0; charIndex < (int32CountSize * 2); charIndex += 4)
                      {
                        byte[] byteChankData = new byte[5] { (byte)'0', (byte)'0', (byte)'0', (byte)'0', 0 };
                        int int32Length = 0x04;
                        int int32Offset = 0x00;
                        switch (rcvBuff[5])
                        {
                          // For bit areas the first byte of each pair is the low byte. Its
                          // characters go to positions 2–3 and the next byte's go to 0–1. Example
                          // with count 3 and data "123456": the first word is "3412", and the lone
                          // last byte gives "0056", with only two characters checked from offset
                          // 2.
                          case (byte)'M':
                          case (byte)'X':
                          case (byte)'Y':
                          case (byte)'R':
                          case (byte)'l':
                            byteChankData[2] = rcvBuff[8 + this.operandSize + charIndex];
                            byteChankData[3] = rcvBuff[8 + this.operandSize + charIndex + 1];
                            if ((charIndex + 2) < (int32CountSize * 2))
                            {
                              byteChankData[0] = rcvBuff[8 + this.operandSize + charIndex + 2];
                              byteChankData[1] = rcvBuff[8 + this.operandSize + charIndex + 3];
                              int32Length = 0x04;
                              int32Offset = 0x00;
                            }
                            else
                            {
                              int32Length = 0x02;
                              int32Offset = 0x02;
                            }
                            break;
                          // Word operands take the four characters in frame order as one
                          // big-endian hex word.
                          case (byte)'C':
                          case (byte)'D':
                          case (byte)'L':
                          case (byte)'T':
                          case (byte)'W':
                          case (byte)'c':
                          case (byte)'t':
                            byteChankData[0] = rcvBuff[8 + this.operandSize + charIndex];
                            byteChankData[1] = rcvBuff[8 + this.operandSize + charIndex + 1];
                            byteChankData[2] = rcvBuff[8 + this.operandSize + charIndex + 2];
                            byteChankData[3] = rcvBuff[8 + this.operandSize + charIndex + 3];
                            int32Length = 0x04;
                            int32Offset = 0x00;
                            break;
                        }
                        // A bad character ends the loop with this error frame, and the writes
                        // below are skipped.
                        sndBuff = this.CheckASCII(byteChankData, int32Length, revDevNo, 16, int32Offset);
                        if (sndBuff != null)
                        {
                          break;
                        }
                        // Each chunk is read as hex into a value of up to 0xFFFF, which the cast
                        // to ushort below keeps intact.
                        intData.Add(GlobalFunctions.HexToInt(GlobalFunctions.ByteArrayToString(byteChankData)));
                      }


                      if (sndBuff == null)
                      {
                        EnumOperandTypes type;
                        // 't' and 'c' start from TimCnt and all other letters start from Counter.
                        // GetTimCntType then picks the final type, which
                        // GetOperandTypesForIndirectionDevice uses to select the area written.
                        if ((rcvBuff[5] == (byte)'t' || rcvBuff[5] == (byte)'c'))
                        {
                          type = EnumOperandTypes.TimCnt;
                        }
                        else
                        {
                          type = EnumOperandTypes.Counter;
                        }
                        type = operand.GetTimCntType(type);
                        // Words are written one at a time. IncrementWordAddress moves the operand
                        // on by one word, so the values land at consecutive addresses.
                        for (int valueIndex = 0; valueIndex < intData.Count; valueIndex++)
                        {
                          this.WriteWordOperand(operand.GetOperandTypesForIndirectionDevice(type), GetReferenceDeviceForIndirectionDevice(operand), (ushort)intData[valueIndex]);
                          operand.IncrementWordAddress(1);
                        }

                        // set the response information
                        int int32Index = 0x00;
                        // Acknowledgment frame: ACK (0x06), the two device-number bytes echoed
                        // from the request, '0', two uppercase hex BCC characters computed over
                        // those first four bytes, and a carriage return (0x0D).
                        sndBuff = new byte[0x07];
                        sndBuff[int32Index++] = 0x06;
                        sndBuff[int32Index++] = revDevNo[0x00];
                        sndBuff[int32Index++] = revDevNo[0x01];
                        sndBuff[int32Index++] = (byte)'0';
                        // calculate BCC
                        byte[] byteBCC = new byte[3] { 0, 0, 0 };
                        byteBCC = GlobalFunctions.StrToByteArray(string.Format("{0:X2}", GlobalFunctions.CalculateBCC(sndBuff, int32Index)));
                        sndBuff[int32Index++] = byteBCC[0];
                        sndBuff[int32Index++] = byteBCC[1];
                        sndBuff[int32Index++] = 0x0d;
                      }
                    }
                  }
                }
              }
            }
          }
          break;
        // 'A' writes D registers whose number is given in hex. It is refused with a command error
        // when IsFc3a or IsFc4a is true; otherwise it is checked in the same order as the group
        // above.
        case (byte)'A':

          if (this.IsFc3a() || this.IsFc4a())
          {
            sndBuff = this.SetCommandError(revDevNo);
          }
          else
          {
            // check for minimum packet size
            if (intlength >= 8 + this.operandSize)
            {
              byte[] byteData = new byte[rcvBuff.Length];
              Array.Copy(rcvBuff, 6 + this.operandSize, byteData, 0, rcvBuff.Length - (6 + this.operandSize));
              // check count of bytes
              sndBuff = this.CheckASCII(byteData, 2, revDevNo, 16, 0);
              if (sndBuff == null)
              {
                byte[] byteDataSize = new byte[3];
                Array.Copy(rcvBuff, 6 + this.operandSize, byteDataSize, 0, 2);
                int int32CountSize = GlobalFunctions.HexToInt(GlobalFunctions.ByteArrayToString(byteDataSize));

                if (intlength >= (int32CountSize * 2) + USER_COM_ERR_11 + this.operandSize)
                {
                  // check frame BCC
                  sndBuff = this.CheckBCC(rcvBuff, (int32CountSize * 2) + 8 + this.operandSize, revDevNo);
                  if (sndBuff == null)
                  {
                    // check operand data for the valid hex data
                    byteData = new byte[rcvBuff.Length];
                    Array.Copy(rcvBuff, 6, byteData, 0, rcvBuff.Length - 6);
                    sndBuff = this.CheckASCII(byteData, this.operandSize, revDevNo, 16, 0);

                    if (sndBuff == null)
                    {
                      // get the data only of the designated operand
                      byte[] byteOperand = new byte[this.operandSize + 1];
                      Array.Copy(rcvBuff, 6, byteOperand, 0, this.operandSize);
                      // The hex operand number becomes a five-digit D operand: "03E8" gives 1000
                      // and "D01000".
                      int int32DeviceNo = GlobalFunctions.HexToInt(GlobalFunctions.ByteArrayToString(byteOperand));

                      MonitorOperand operand = new MonitorOperand(string.Format("D{0:d5}", int32DeviceNo));
                      // Same limits as the word group above: at most numByteDataSizeMax bytes,
                      // with (count - 1) / 2 extra words after the start address.
                      if (int32CountSize < 0 || numByteDataSizeMax < (uint)int32CountSize)
                      {
                        sndBuff = this.SetOperandVailedError(revDevNo);
                      }
                      else if (!operand.IsValidOperandRange(EnumDataTypes.Integer,
                          (int32CountSize - 1) / 2, EnumPLCTypes.FC6A))
                      {
                        sndBuff = this.SetOperandVailedError(revDevNo);
                      }
                      else if (!GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && !m_IPLC.IsD10000Enabled() && operand.AllocationNumber >= 10000)
                      {
                        // Outside FC6A, D addresses from 10000 up are rejected unless m_IPLC
                        // reports IsD10000Enabled.
                        sndBuff = this.SetOperandVailedError(revDevNo);
                      }
                      else
                      {
                        List<int> intData = new List<int>();
                        // Chunks keep frame order with no byte swap. An odd final byte fills only
                        // positions 0–1, so only two characters are checked.
                        for (int charIndex = 0; charIndex < (int32CountSize * 2); charIndex += 4)
                        {
                          int int32Length = 0x04;
                          byte[] byteChankData = new byte[5];
                          byteChankData[0] = rcvBuff[8 + this.operandSize + charIndex];
                          byteChankData[1] = rcvBuff[8 + this.operandSize + charIndex + 1];
                          if ((charIndex + 2) < (int32CountSize * 2))
                          {
                            int32Length = 0x04;
                            byteChankData[2] = rcvBuff[8 + this.operandSize + charIndex + 2];
                            byteChankData[3] = rcvBuff[8 + this.operandSize + charIndex + 3];
                          }
                          else
                          {
                            int32Length = 0x02;
                          }
                          sndBuff = this.CheckASCII(byteChankData, int32Length, revDevNo, 16, 0);
                          if (sndBuff != null)
                          {
                            break;
                          }
                          intData.Add(GlobalFunctions.HexToInt(GlobalFunctions.ByteArrayToString(byteChankData)));
                        }

                        if (sndBuff == null)
                        {
                          for (int valueIndex = 0; valueIndex < intData.Count; valueIndex++)
                          {
                            // Unlike the first group, the operand's own OperandType is passed,
                            // with no timer/counter type adjustment.
                            this.WriteWordOperand(operand.GetOperandTypesForIndirectionDevice(operand.OperandType), GetReferenceDeviceForIndirectionDevice(operand), (ushort)intData[valueIndex]);
                            operand.IncrementWordAddress(1);
                          }
                          // set the response information
                          int int32Index = 0x00;
                          sndBuff = new byte[0x07];
                          sndBuff[int32Index++] = 0x06;
                          sndBuff[int32Index++] = revDevNo[0x00];
                          sndBuff[int32Index++] = revDevNo[0x01];
                          sndBuff[int32Index++] = (byte)'0';
                          // calculate BCC
                          byte[] byteBCC = new byte[3] { 0x00, 0x00, 0x00 };
                          byteBCC = GlobalFunctions.StrToByteArray(string.Format("{0:X2}", GlobalFunctions.CalculateBCC(sndBuff, int32Index)));
                          sndBuff[int32Index++] = byteBCC[0];
                          sndBuff[int32Index++] = byteBCC[1];
                          sndBuff[int32Index++] = 0x0d;
                        }
                      }
                    }
                  }
                }
              }
            }
          }
          break;
        // 'k' writes 32-bit values to P operands whose number is given in decimal, using the same
        // frame layout and check order as the other groups.
        case (byte)'k':
          // check for minimum packet size
          if (intlength >= 8 + this.operandSize)
          {
            byte[] byteData = new byte[rcvBuff.Length];
            Array.Copy(rcvBuff, (6 + this.operandSize), byteData, 0, rcvBuff.Length - (6 + this.operandSize));
            // check count of bytes
            sndBuff = this.CheckASCII(byteData, 2, revDevNo, 16, 0);
            if (sndBuff == null)
            {
              byte[] byteDataSize = new byte[3];
              Array.Copy(rcvBuff, 6 + this.operandSize, byteDataSize, 0, 2);
              int int32CountSize = GlobalFunctions.HexToInt(GlobalFunctions.ByteArrayToString(byteDataSize));

              if (intlength >= (int32CountSize * 2) + USER_COM_ERR_11 + this.operandSize)
              {
                // check frame BCC
                sndBuff = this.CheckBCC(rcvBuff, (int32CountSize * 2) + 8 + this.operandSize, revDevNo);
                if (sndBuff == null)
                {
                  // check operand data for the valid hex data
                  byteData = new byte[rcvBuff.Length];
                  Array.Copy(rcvBuff, 6, byteData, 0, rcvBuff.Length - 6);
                  sndBuff = this.CheckASCII(byteData, this.operandSize, revDevNo, 16, 0);

                  if (sndBuff == null)
                  {
                    // get the data only of the designated operand
                    byte[] byteOperand = new byte[this.operandSize + 1];
                    Array.Copy(rcvBuff, 6, byteOperand, 0, this.operandSize);
                    // Convert.ToInt32 reads the operand digits as decimal, unlike the hex 'A' and
                    // 'l' forms; a value of 5 gives the operand "P05".
                    int int32DataValue = Convert.ToInt32(GlobalFunctions.ByteArrayToString(byteOperand));

                    MonitorOperand operand = new MonitorOperand(string.Format("P{0:d2}", int32DataValue));
                    if (int32CountSize < 0 || numByteDataSizeMax < (uint)int32CountSize)
                    {
                      sndBuff = this.SetOperandVailedError(revDevNo);
                    }
                    else if (!operand.IsValidOperandRange(EnumDataTypes.Long,
                        (int32CountSize - 1) / 4, EnumPLCTypes.FC6A))
                    {
                      // Long values take four bytes each, so (count - 1) / 4 gives the extra
                      // double words. A count of 8 gives 1, that is, two values.
                      sndBuff = this.SetOperandVailedError(revDevNo);
                    }
                    else
                    {
                      List<int> intData = new List<int>();
                      // Each pass consumes eight characters, one 32-bit value. When fewer
                      // characters remain, the chunk holds 2, 4 or 6 characters and the checked
                      // length matches.
                      for (int charIndex = 0; charIndex < (int32CountSize * 2); charIndex += 8)
                      {
                        int int32Length = 0x02;
                        byte[] byteChankData = new byte[8];
                        // With IsEndianUpperWord set, the eight characters are taken in frame
                        // order; otherwise the two 4-character words swap places. Example: frame
                        // data "12345678" yields "12345678" in the first case and "56781234" in
                        // the second.
                        if (GlobalFunctions.IsEndianUpperWord)
                        {
                          byteChankData[0] = rcvBuff[8 + this.operandSize + charIndex];
                          byteChankData[1] = rcvBuff[8 + this.operandSize + charIndex + 1];
                          if ((charIndex + 2) < (int32CountSize * 2))
                          {
                            int32Length = 0x04;
                            byteChankData[2] = rcvBuff[8 + this.operandSize + charIndex + 2];
                            byteChankData[3] = rcvBuff[8 + this.operandSize + charIndex + 3];
                            if ((charIndex + 4) < (int32CountSize * 2))
                            {
                              int32Length = 0x06;
                              byteChankData[4] = rcvBuff[8 + this.operandSize + charIndex + 4];
                              byteChankData[5] = rcvBuff[8 + this.operandSize + charIndex + 5];
                              if ((charIndex + 6) < (int32CountSize * 2))
                              {
                                int32Length = 0x08;
                                byteChankData[6] = rcvBuff[8 + this.operandSize + charIndex + 6];
                                byteChankData[7] = rcvBuff[8 + this.operandSize + charIndex + 7];
                              }
                            }
                          }
                        }
                        else
                        {
                          byteChankData[0] = rcvBuff[8 + this.operandSize + charIndex + 4];
                          byteChankData[1] = rcvBuff[8 + this.operandSize + charIndex + 5];
                          if ((charIndex + 2) < (int32CountSize * 2))
                          {
                            int32Length = 0x04;
                            byteChankData[2] = rcvBuff[8 + this.operandSize + charIndex + 6];
                            byteChankData[3] = rcvBuff[8 + this.operandSize + charIndex + 7];
                            if ((charIndex + 4) < (int32CountSize * 2))
                            {
                              int32Length = 0x06;
                              byteChankData[4] = rcvBuff[8 + this.operandSize + charIndex];
                              byteChankData[5] = rcvBuff[8 + this.operandSize + charIndex + 1];
                              if ((charIndex + 6) < (int32CountSize * 2))
                              {
                                int32Length = 0x08;
                                byteChankData[6] = rcvBuff[8 + this.operandSize + charIndex + 2];
                                byteChankData[7] = rcvBuff[8 + this.operandSize + charIndex + 3];
                              }
                            }
                          }
                        }
                        sndBuff = this.CheckASCII(byteChankData, int32Length, revDevNo, 16, 0);
                        if (sndBuff != null)
                        {
                          break;
                        }
                        intData.Add(GlobalFunctions.HexToInt(GlobalFunctions.ByteArrayToString(byteChankData)));
                      }

                      if (sndBuff == null)
                      {
                        for (int valueIndex = 0; valueIndex < intData.Count; valueIndex++)
                        {
                          // Each value goes to WriteDoubleWordOperand, and IncrementOperand(1)
                          // then advances to the next P operand.
                          this.WriteDoubleWordOperand(operand.GetOperandTypesForIndirectionDevice(operand.OperandType), GetReferenceDeviceForIndirectionDevice(operand), (uint)intData[valueIndex]);
                          operand.IncrementOperand(1);
                        }
                        // set the response information
                        int int32Index = 0x00;
                        sndBuff = new byte[0x07];
                        sndBuff[int32Index++] = 0x06;
                        sndBuff[int32Index++] = revDevNo[0x00];
                        sndBuff[int32Index++] = revDevNo[0x01];
                        sndBuff[int32Index++] = (byte)'0';
                        // calculate BCC
                        byte[] byteBCC = new byte[3] { 0x00, 0x00, 0x00 };
                        byteBCC = GlobalFunctions.StrToByteArray(string.Format("{0:X2}", GlobalFunctions.CalculateBCC(sndBuff, int32Index)));
                        sndBuff[int32Index++] = byteBCC[0];
                        sndBuff[int32Index++] = byteBCC[1];
                        sndBuff[int32Index++] = 0x0d;
                      }
                    }
                  }
                }
              }
            }
          }
          break;
        // Letters outside the three groups return null, which produces no reply.
        default:
          break;
      }
      return sndBuff;
    }

    /// <summary>
    /// Confirms pending timer/counter preset changes for a 'Q' request; any other letter returns
    /// null. The frame must be at least 17 bytes and pass CheckBCC at position 0xe (14). Only then
    /// is ConfirmTimCntChanges called and an ACK frame returned.
    /// </summary>
    private byte[] ProcessConfirmTimerCounterPresetChange(byte[] rcvBuff, byte[] revDevNo, uint numByteDataSizeMax)
    {
      byte[] sndBuff = null;
      int intlength = rcvBuff.Length;
      if (rcvBuff[5] == (byte)'Q')
      {
        // 'Q' is refused with a command error whenever IsFc3a is true, before any length or BCC
        // check.
        if (IsFc3a())
        {
          sndBuff = SetCommandError(revDevNo);
          return sndBuff;
        }

        // A frame shorter than 17 bytes gets no reply.
        if (intlength < 17)
        {
          return null;
        }
        sndBuff = CheckBCC(rcvBuff, 0xe, revDevNo);
        if (sndBuff != null)
        {
          return sndBuff;
        }
        // This is reached only after the BCC passes, so ConfirmTimCntChanges is never called for a
        // frame that fails it.
        ConfirmTimCntChanges();
        int offset = 0;
        // Same seven-byte ACK layout as the N-byte writes: ACK, the echoed device number, '0', two
        // BCC characters over the first four bytes, and CR.
        sndBuff = new byte[7];
        sndBuff[offset++] = 6;
        sndBuff[offset++] = revDevNo[0];
        sndBuff[offset++] = revDevNo[1];
        sndBuff[offset++] = (byte)'0';
        string bcc = string.Format("{0:X2}", GlobalFunctions.CalculateBCC(sndBuff, offset));
        sndBuff[offset++] = (byte)bcc[0];
        sndBuff[offset++] = (byte)bcc[1];
        sndBuff[offset++] = 13;
      }
      return sndBuff;
    }
    
    /// <summary>
    /// Routes a write request by the letter at index 5. The predicates are tried in order and the
    /// first match decides. A letter that none of them accepts gets a command error frame, whereas
    /// a matched handler may still return null for a short frame.
    /// </summary>
    private byte[] ProcessWriteRequest(byte[] rcvBuff, byte[] revDevNo, uint numByteDataSizeMax)
    {
      byte[] sndBuff = null;
      if (IsOneBitReadWriteCommand((char)rcvBuff[5]))
      {
        sndBuff = this.ProcessOneBitWriteData(rcvBuff, revDevNo, numByteDataSizeMax);
      }
      else if (IsNByteReadWriteCommand((char)rcvBuff[5]))
      {
        sndBuff = this.ProcessNByteWriteData(rcvBuff, revDevNo, numByteDataSizeMax);
      }
      else if (IsConfirmTimerCounterPresetCommand((char)rcvBuff[5]))
      {
        sndBuff = ProcessConfirmTimerCounterPresetChange(rcvBuff, revDevNo, numByteDataSizeMax);
      }
      else
      {
        sndBuff = this.SetCommandError(revDevNo);
      }
      return sndBuff;
    }

    /// <summary>
    /// Reads one bit for the letters a, d, e, m, o, r, x and y. The frame needs at least 9 +
    /// operandSize bytes, and its BCC follows the operand digits at 6 + operandSize. The reply
    /// carries the bit as '1' or '0'; any other letter returns null.
    /// </summary>
    private byte[] ProcessOneBitReadData(byte[] rcvBuff, byte[] revDevNo, uint numByteDataSizeMax)
    {
      byte[] sndBuff = null;
      int intlength = rcvBuff.Length;
      byte[] d;

      switch (rcvBuff[5])
      {
        case (byte)'a':
        case (byte)'d':
        case (byte)'e':
        case (byte)'m':
        case (byte)'o':
        case (byte)'r':
        case (byte)'x':
        case (byte)'y':

          if (intlength >= 9 + this.operandSize)
          {
            // check frame BCC 
            sndBuff = this.CheckBCC(rcvBuff, 6 + this.operandSize, revDevNo);
            if (sndBuff == null)
            {
              // d holds the operand digits from index 6 for the hex-digit check.
              d = GetZeroIndexedData(rcvBuff, 6);

              // 'a' gives its number in hex and reports bad digits with code 16; other letters use
              // USER_COM_ERR_10.
              int int32ErrorCode = (rcvBuff[5] == 'a') ? 16 : USER_COM_ERR_10;
              sndBuff = this.CheckASCII(d, this.operandSize, revDevNo, int32ErrorCode, 0);
              if (sndBuff == null)
              {
                byte[] byteOperand = new byte[9];
                string strOperand;
                // 'a' addresses M bits by a hex number: "0010" becomes 16 and so "M00016".
                if (rcvBuff[5] == 'a')
                {
                  Array.Copy(rcvBuff, 6, byteOperand, 0, this.operandSize);

                  strOperand = GlobalFunctions.ByteArrayToString(byteOperand);
                  int int32DeviceNo = GlobalFunctions.HexToInt(strOperand);
                  strOperand = string.Format("M{0:d5}", int32DeviceNo);
                }
                else
                {
                  // d is fetched again from index 5, so d[0] is the request letter and the operand
                  // string is the letter followed by its digits.
                  d = GetZeroIndexedData(rcvBuff, 5);
                  Array.Copy(d, byteOperand, 1 + this.operandSize);
                  strOperand = GlobalFunctions.ByteArrayToString(byteOperand);
                  // map the timer and counter request codes to their operands
                  if (rcvBuff[5] == 'd')
                  {
                    // 'd' reads a timer bit and 'e' reads a counter bit, so the letter is replaced
                    // by T or C before MonitorOperand parses the string.
                    strOperand = strOperand.Replace('d', 'T');
                  }
                  else if (rcvBuff[5] == 'e')
                  {
                    strOperand = strOperand.Replace('e', 'C');
                  }
                }
                //for link register
                if (Convert.ToChar(d[0]).Equals('o'))
                {
                  // On the 'a' path d[0] is the first operand digit rather than the letter; for
                  // 'o', DecodeLinkRegister builds the operand string from byteOperand.
                  strOperand = DecodeLinkRegister(byteOperand);
                }

                MonitorOperand operand = new MonitorOperand(strOperand);

                char c = Convert.ToChar(rcvBuff[5]);
                // c1 is the last operand character. For x, y, m and o it is the bit number, and
                // any value from '8' upward gives an operand error: with operandSize 4, "x0017"
                // passes and "x0018" fails. Every operand must also pass the Boolean range check.
                char c1 = Convert.ToChar(rcvBuff[5 + this.operandSize]);
                if (!operand.IsValidOperandRange(EnumDataTypes.Boolean, 0, EnumPLCTypes.FC6A) || (((c.Equals('x') && (c1 >= '8'))
                    || (c.Equals('y') && (c1 >= '8'))) || ((c.Equals('m') && (c1 >= '8')) || c.Equals('o') && (c1 >= '8'))))
                {
                  sndBuff = this.SetOperandVailedError(revDevNo);
                }
                else
                {
                  int responseIndex = 0;
                  // Eight-byte reply: ACK, the device number, '0', the bit value, two BCC
                  // characters over the first five bytes, and a carriage return.
                  sndBuff = new byte[8];
                  sndBuff[responseIndex++] = 0x06;
                  sndBuff[responseIndex++] = revDevNo[0];
                  sndBuff[responseIndex++] = revDevNo[1];
                  sndBuff[responseIndex++] = (byte)'0';
                  // ReadBitOperand receives the operand type, word address and bit number that
                  // MonitorOperand parsed from the operand string.
                  if (this.ReadBitOperand(operand.OperandType, operand.AllocationNumber, operand.BitNumber))
                  {
                    sndBuff[responseIndex++] = (byte)'1';
                  }
                  else
                  {
                    sndBuff[responseIndex++] = (byte)'0';
                  }
                  string bcc = string.Format("{0:X2}", GlobalFunctions.CalculateBCC(sndBuff, responseIndex));
                  sndBuff[responseIndex++] = (byte)bcc[0];
                  sndBuff[responseIndex++] = (byte)bcc[1];
                  sndBuff[responseIndex++] = 13;
                }
              }
            }
          }

          break;
      }
      return sndBuff;
    }

  }

}
