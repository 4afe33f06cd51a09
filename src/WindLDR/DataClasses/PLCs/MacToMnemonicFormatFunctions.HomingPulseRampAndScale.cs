/*
 * Decodes the machine code of several PLC instructions back into mnemonic entries: zero-return
 * (ZRN), PULS/RAMP, SCALE, and a text table. Each instruction decoder reads the header at
 * programAddress, adds a header mnemonic and then one mnemonic per parameter or operand to the
 * IMnemonicList, and moves codeIndex and programAddress past the bytes it used. Operand addresses
 * come from plc.GetMnemonicOperand, which reports its byte length through a ref argument, and are
 * registered with plc.SymbolTable.CheckAndAdd. Four-byte parameters are assembled in one of two
 * word orders chosen by GlobalFunctions.IsEndianUpperWord. TextTableImp instead fills the ladder's
 * text table with decoded strings.
 */
using System;
using System.Collections.Generic;

namespace WindLDR.DataClasses.PLCs
{
  using Globals.Enums;
  using Globals.Functions;
  using WindLDR.CommonInterfaces.LadderCompiler;
  using WindLDR.CommonInterfaces.RungManagement;

  internal partial class MacToMnemonicFormatFunctions
  {
    #region Added
    /// <summary>
    /// Decodes a zero-return instruction in one of two ways. On FC6A it parses the parameter block
    /// itself and returns early. On any other PLC type it reads the operands and passes the
    /// remaining settings to MnemonicsForFT1AZRNSettings. On return, programAddress has moved
    /// forward by the total byte count, and codeIndex has moved by the same bytes.
    /// </summary>
    public static void FT1AZrnImp (IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
    {
      int charCount, iCounter, index;
      byte pulseTransmissionMethod;
      string operandOne = string.Empty;
      IMnemonic tmpIMnemonic;

      #region FC6A

      // The FC6A branch ends with its own return, so the code after this block only runs for other
      // PLC types.
      if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
      {
        charCount = 0;
        // The byte at offsetToInstCode selects the channel operand: 0 to 3 give "1" to "4". Any
        // other value leaves operandOne empty before it is passed to CheckAndAdd.
        pulseTransmissionMethod = machineCode[programAddress + offsetToInstCode];
        operandOne = string.Empty;

        switch (pulseTransmissionMethod)
        {
          case 0:
          {
            operandOne = "1";
            break;
          }
          case 1:
          {
            operandOne = "2";
            break;
          }
          case 2:
          {
            operandOne = "3";
            break;
          }
          case 3:
          {
            operandOne = "4";
            break;
          }
        }

        operandOne = plc.SymbolTable.CheckAndAdd(operandOne);

        IMnemonic mnemonic = new Mnemonic(new System.Drawing.Point(programAddress, 0), instruction.OperatorName, operandOne);

        // The mode byte adds a suffix to the operand text: 0 gives standard mode and 2 gives
        // compatible mode; any other value adds nothing. The extra parameter block below is read
        // only in standard mode (0), and the mode also decides how many operands are read.
        int tmp2 = machineCode[programAddress + offsetToInstCode + 1];

        if (tmp2 == 0)
        {
          mnemonic.Operand += " FC6A Standard Mode";
        }

        else if (tmp2 == 2)
        {
          mnemonic.Operand += " FC5A compatible mode";
        }

        // The header bytes are copied from codeIndex, while the mode bytes above are read relative
        // to programAddress plus offsetToInstCode.
        for (iCounter = 0; iCounter < instruction.MachineCodeSize; iCounter++)
        {
          mnemonic.SetMachineCode(iCounter, machineCode[codeIndex + iCounter]);
        }

        mnemonic.MachineCodeBytes = instruction.MachineCodeSize;

        mnemonicList.AddMnemonic(mnemonic);
        charCount += instruction.MachineCodeSize;
        codeIndex = codeIndex + instruction.MachineCodeSize;

        // Stays 0 unless the standard-mode block below reads it, so in other modes it never
        // affects the operand count or the padding.
        int axisInterruptCount = 0;

        if (tmp2 == 0)
        {
          // A mode byte of 1 is shown as "ZRN Mode1", and any other value as "ZRN Mode0". The raw
          // byte is kept, so a value such as 3 is displayed as Mode0 but still counts as nonzero
          // in the tests further down.
          axisInterruptCount = machineCode[programAddress + offsetToInstCode + 2];

          tmpIMnemonic = new Mnemonic();

          if (axisInterruptCount == 1)
          {
            tmpIMnemonic.Operand = "ZRN Mode1";
            tmpIMnemonic.SetMachineCode(0, (byte) axisInterruptCount);
            tmpIMnemonic.MachineCodeBytes = 1;

            mnemonicList.AddMnemonic(tmpIMnemonic);
            codeIndex = codeIndex + 1;
            charCount++;
          }
          else
          {
            tmpIMnemonic.Operand = "ZRN Mode0";
            tmpIMnemonic.SetMachineCode(0, (byte) axisInterruptCount);
            tmpIMnemonic.MachineCodeBytes = 1;

            mnemonicList.AddMnemonic(tmpIMnemonic);
            codeIndex = codeIndex + 1;
            charCount++;
          }

          IMnemonic mnemonic_ZPARAM = new Mnemonic();

          // This four-byte field always advances the position by 4. When the mode byte is 0 the
          // mnemonic records a single zero byte with an empty operand. Otherwise the first byte
          // decides the edge text: 0x00 or 0x80 give "turned on", and anything else gives "turned
          // off".
          int byteWord_ZPARAM = machineCode[codeIndex];

          if (axisInterruptCount == 0)
          {
            mnemonic_ZPARAM.Operand = "";
            mnemonic_ZPARAM.SetMachineCode(0, 0);
            mnemonic_ZPARAM.MachineCodeBytes = 1;

            mnemonicList.AddMnemonic(mnemonic_ZPARAM);
            codeIndex = codeIndex + 4;
            charCount += 4;
          }
          else
          {
            mnemonic_ZPARAM.Operand = "";
            mnemonic_ZPARAM.SetMachineCode(0, (byte) byteWord_ZPARAM);
            mnemonic_ZPARAM.MachineCodeBytes = 4;
            if (byteWord_ZPARAM == 0x00 || byteWord_ZPARAM == 0x80)
            {
              mnemonic_ZPARAM.Operand = "turned on [0 to 1]";
            }
            else
            {
              mnemonic_ZPARAM.Operand = "turned off [1 to 0]";
            }

            mnemonicList.AddMnemonic(mnemonic_ZPARAM);
            codeIndex = codeIndex + 4;
            charCount += 4;
          }

          IMnemonic reversible_Control = new Mnemonic();

          // A byte of 0 means Disable, 4 means Single, and any other value means Dual. This text
          // is compared again below to decide whether a control direction is shown.
          int reversibleControl = machineCode[codeIndex];

          if (reversibleControl == 0)
          {
            reversible_Control.Operand = "Disable";
          }
          else if (reversibleControl == 4)
          {
            reversible_Control.Operand = "Single";
          }
          else
          {
            reversible_Control.Operand = "Dual";
          }

          mnemonicList.AddMnemonic(reversible_Control);
          reversible_Control.MachineCodeBytes = 1;
          codeIndex = codeIndex + 1;
          charCount++;

          // Three four-byte values follow. Each is assembled from four bytes, and the word order
          // depends on IsEndianUpperWord.
          int index_tmp = 0;

          byte[] decMultOutputPulseByte = new byte[4];

          for (int iLoop = 0; iLoop < decMultOutputPulseByte.Length; iLoop++)
          {
            decMultOutputPulseByte[iLoop] = machineCode[codeIndex];
            codeIndex = codeIndex + 1;
            charCount++;
          }

          // For bytes 01 02 03 04, upper-word order gives 0x04030201 = 67305985, and the other
          // order gives 0x02010403 = 33620995. A byte of 0x80 or above in the top position
          // produces a negative int.
          if (GlobalFunctions.IsEndianUpperWord)
          {
            index_tmp = (decMultOutputPulseByte[3]) << 24 |
                        (decMultOutputPulseByte[2]) << 16 | (decMultOutputPulseByte[1]) << 8 |
                        (decMultOutputPulseByte[0]);
          }
          else
          {
            index_tmp = (decMultOutputPulseByte[1]) << 24 |
                        (decMultOutputPulseByte[0]) << 16 | (decMultOutputPulseByte[3]) << 8 |
                        (decMultOutputPulseByte[2]);
          }

          IMnemonic mnemonic_OutputPulse = new Mnemonic();

          mnemonic_OutputPulse.Operand = index_tmp.ToString();
          mnemonic_OutputPulse.MachineCodeBytes = 4;

          for (int iLoop = 0; iLoop < mnemonic_OutputPulse.MachineCodeBytes; iLoop++)
          {
            mnemonic.SetMachineCode(iLoop, decMultOutputPulseByte[iLoop]);
          }

          mnemonicList.AddMnemonic(mnemonic_OutputPulse);

          index_tmp = 0;
          decMultOutputPulseByte = new byte[4];

          for (int iLoop = 0; iLoop < decMultOutputPulseByte.Length; iLoop++)
          {
            decMultOutputPulseByte[iLoop] = machineCode[codeIndex];
            codeIndex = codeIndex + 1;
            charCount++;
          }

          if (GlobalFunctions.IsEndianUpperWord)
          {
            index_tmp = (decMultOutputPulseByte[3]) << 24 |
                        (decMultOutputPulseByte[2]) << 16 | (decMultOutputPulseByte[1]) << 8 |
                        (decMultOutputPulseByte[0]);
          }
          else
          {
            index_tmp = (decMultOutputPulseByte[1]) << 24 |
                        (decMultOutputPulseByte[0]) << 16 | (decMultOutputPulseByte[3]) << 8 |
                        (decMultOutputPulseByte[2]);
          }

          IMnemonic mnemonic_PilotOutput = new Mnemonic();

          mnemonic_PilotOutput.Operand = index_tmp.ToString();
          mnemonic_PilotOutput.MachineCodeBytes = 4;

          for (int iLoop = 0; iLoop < mnemonic_PilotOutput.MachineCodeBytes; iLoop++)
          {
            mnemonic.SetMachineCode(iLoop, decMultOutputPulseByte[iLoop]);
          }

          mnemonicList.AddMnemonic(mnemonic_PilotOutput);

          index_tmp = 0;
          decMultOutputPulseByte = new byte[4];

          for (int iLoop = 0; iLoop < decMultOutputPulseByte.Length; iLoop++)
          {
            decMultOutputPulseByte[iLoop] = machineCode[codeIndex];
            codeIndex = codeIndex + 1;
            charCount++;
          }

          if (GlobalFunctions.IsEndianUpperWord)
          {
            index_tmp = (decMultOutputPulseByte[3]) << 24 |
                        (decMultOutputPulseByte[2]) << 16 | (decMultOutputPulseByte[1]) << 8 |
                        (decMultOutputPulseByte[0]);
          }
          else
          {
            index_tmp = (decMultOutputPulseByte[1]) << 24 |
                        (decMultOutputPulseByte[0]) << 16 | (decMultOutputPulseByte[3]) << 8 |
                        (decMultOutputPulseByte[2]);
          }

          IMnemonic mnemonic_HomingDirection = new Mnemonic();

          mnemonic_HomingDirection.Operand = index_tmp.ToString();
          mnemonic_PilotOutput.MachineCodeBytes = 4;

          for (int iLoop = 0; iLoop < mnemonic_HomingDirection.MachineCodeBytes; iLoop++)
          {
            mnemonic.SetMachineCode(iLoop, decMultOutputPulseByte[iLoop]);
          }

          mnemonicList.AddMnemonic(mnemonic_HomingDirection);

          index_tmp = 0;
          decMultOutputPulseByte = new byte[2];

          for (int iLoop = 0; iLoop < decMultOutputPulseByte.Length; iLoop++)
          {
            decMultOutputPulseByte[iLoop] = machineCode[codeIndex];
            codeIndex = codeIndex + 1;
            charCount++;
          }

          // BitConverter.ToInt16 reads the two bytes in host byte order and is signed, so FF FF
          // becomes -1.
          index_tmp = BitConverter.ToInt16(decMultOutputPulseByte, 0);

          IMnemonic mnemonic_Speed1 = new Mnemonic();

          mnemonic_Speed1.Operand = index_tmp.ToString();
          mnemonic_Speed1.MachineCodeBytes = 2;

          for (int iLoop = 0; iLoop < mnemonic_Speed1.MachineCodeBytes; iLoop++)
          {
            mnemonic.SetMachineCode(iLoop, decMultOutputPulseByte[iLoop]);
          }

          mnemonicList.AddMnemonic(mnemonic_Speed1);

          index_tmp = 0;
          decMultOutputPulseByte = new byte[2];

          for (int iLoop = 0; iLoop < decMultOutputPulseByte.Length; iLoop++)
          {
            decMultOutputPulseByte[iLoop] = machineCode[codeIndex];
            codeIndex = codeIndex + 1;
            charCount++;
          }

          index_tmp = BitConverter.ToInt16(decMultOutputPulseByte, 0);

          IMnemonic mnemonic_Speed2 = new Mnemonic();

          mnemonic_Speed2.Operand = index_tmp.ToString();
          mnemonic_Speed2.MachineCodeBytes = 2;

          for (int iLoop = 0; iLoop < mnemonic_Speed2.MachineCodeBytes; iLoop++)
          {
            mnemonic.SetMachineCode(iLoop, decMultOutputPulseByte[iLoop]);
          }

          mnemonicList.AddMnemonic(mnemonic_Speed2);

          index_tmp = 0;
          decMultOutputPulseByte = new byte[2];

          for (int iLoop = 0; iLoop < decMultOutputPulseByte.Length; iLoop++)
          {
            decMultOutputPulseByte[iLoop] = machineCode[codeIndex];
            codeIndex = codeIndex + 1;
            charCount++;
          }

          // A third 16-bit value holds the direction. When reversible control is not Disable, 1
          // shows Reverse and any other value shows Forward. When it is Disable, "-" is shown
          // whatever the value is.
          index_tmp = BitConverter.ToInt16(decMultOutputPulseByte, 0);

          string str_tmp = "";

          if (reversible_Control.Operand != "Disable")
          {
            if (index_tmp == 1)
            {
              str_tmp = "Control Direction \"Reverse\"";
            }
            else
            {
              str_tmp = "Control Direction \"Forward\"";
            }
          }
          else
          {
            str_tmp = "Control Direction -";
          }

          IMnemonic mnemonic_DesOperand = new Mnemonic();

          mnemonic_DesOperand.Operand = str_tmp;
          mnemonic_DesOperand.MachineCodeBytes = 8;
          // Two bytes have already been read, so skipping 6 more makes the direction field span 8
          // bytes. This matches the MachineCodeBytes of 8 set on its mnemonic.
          codeIndex = codeIndex + 6;
          charCount += 6;

          for (int iLoop = 0; iLoop < mnemonic_Speed2.MachineCodeBytes; iLoop++)
          {
            mnemonic.SetMachineCode(iLoop, decMultOutputPulseByte[iLoop]);
          }

          mnemonicList.AddMnemonic(mnemonic_DesOperand);
        }


          int iNoOfOperandToRead = 0;

        // Standard mode reads 7 operand slots whatever the ZRN mode is. Mode 2 chooses 4 or 5. Any
        // combination not listed, such as mode 1, leaves the count at 0, and the loop below then
        // reads nothing.
        if (tmp2 == 0 && axisInterruptCount == 1)
        {
          iNoOfOperandToRead = 7;
        }
        else if (tmp2 == 0 && axisInterruptCount == 0)
        {
          iNoOfOperandToRead = 7;
        }
        else if (tmp2 == 2 && axisInterruptCount == 0)
        {
          iNoOfOperandToRead = 4;
        }
        else if (tmp2 == 2 && axisInterruptCount == 1)
        {
          iNoOfOperandToRead = 5;
        }

        // The loop reads count minus one operands, so 7 gives six operand mnemonics. Each one is
        // placed at programAddress + n + 1, and its length comes back through iNoOfBytesRead.
        for (iCounter = 0; iCounter < iNoOfOperandToRead - 1; iCounter++)
        {
          int iNoOfBytesRead = 0;
          string operandAddress = plc.GetMnemonicOperand(machineCode, codeIndex, ref iNoOfBytesRead, 0);
          operandAddress = plc.SymbolTable.CheckAndAdd(operandAddress);

          mnemonic = new Mnemonic(new System.Drawing.Point(programAddress + iCounter + 1, 0), string.Empty, operandAddress);

          for (index = 0; index < iNoOfBytesRead; index++)
          {
            mnemonic.SetMachineCode(index, machineCode[codeIndex + index]);
          }

          mnemonic.MachineCodeBytes = (short) iNoOfBytesRead;

          mnemonicList.AddMnemonic(mnemonic);
          codeIndex = codeIndex + iNoOfBytesRead;
          charCount += iNoOfBytesRead;
        }

        // Two trailing bytes are added to the last mnemonic in the list, which may be a parameter
        // mnemonic if no operand was read.
        mnemonicList.GetMnemonic(mnemonicList.GetMnemonicCount() - 1).MachineCodeBytes += 2;
        codeIndex = codeIndex + 2;
        charCount += 2;

        // The mode byte can only be nonzero in standard mode, so padding to a multiple of four
        // happens only in that case. For example, charCount 37 gives mod 1, so 3 bytes are added
        // to reach 40.
        if (tmp2 != 0x01 && axisInterruptCount != 0)
        {
          int mod = charCount % 4;
          if (mod != 0)
          {
            charCount = charCount + 4 - mod;
            codeIndex = codeIndex + (4 - mod);
          }
        }

        // codeIndex was already advanced byte for byte, so here only programAddress is moved by
        // the accumulated count.
        programAddress = programAddress + charCount;
        return;
      }

      #endregion

      int tempCharCount = 0;
      // For non-FC6A types the channel comes from the byte at offset + 1: 0x08 gives "1", 0x09
      // gives "2", and any other value leaves the operand empty.
      byte type = machineCode[programAddress + offsetToInstCode + 1];
      string operand = string.Empty;
      switch (type)
      {
        case 0x08:
          operand = "1";
          break;
        case 0x09:
          operand = "2";
          break;
      }

      operand = plc.SymbolTable.CheckAndAdd(operand);

      IMnemonic tempIMnemonic = new Mnemonic(new System.Drawing.Point(programAddress, 0), instruction.OperatorName, operand);

      for (index = 0; index < instruction.MachineCodeSize; index++)
      {
        tempIMnemonic.SetMachineCode(index, machineCode[codeIndex + index]);
      }

      tempIMnemonic.MachineCodeBytes = instruction.MachineCodeSize;

      mnemonicList.AddMnemonic(tempIMnemonic);
      tempCharCount += instruction.MachineCodeSize;
      codeIndex = codeIndex + instruction.MachineCodeSize;

      // The first operand is carried in the header, so only NumberOfOperands - 1 operands are read
      // from the stream.
      for (index = 0; index < instruction.NumberOfOperands - 1; index++)
      {
        int iNoOfOperandToRead = 0;
        string operandAddress = plc.GetMnemonicOperand(machineCode, codeIndex, ref iNoOfOperandToRead, 0);
        operandAddress = plc.SymbolTable.CheckAndAdd(operandAddress);

        tempIMnemonic = new Mnemonic(new System.Drawing.Point(programAddress + index + 1, 0), string.Empty, operandAddress);

        for (iCounter = 0; iCounter < iNoOfOperandToRead; iCounter++)
        {
          tempIMnemonic.SetMachineCode(iCounter, machineCode[codeIndex + iCounter]);
        }

        tempIMnemonic.MachineCodeBytes = (short) iNoOfOperandToRead;
        mnemonicList.AddMnemonic(tempIMnemonic);
        tempCharCount += iNoOfOperandToRead;
        codeIndex = codeIndex + iNoOfOperandToRead;
      }

      // MnemonicsForFT1AZRNSettings continues from the current codeIndex and adds its bytes to
      // tempCharCount through ref. It must run before programAddress is advanced so that its
      // mnemonics are positioned at programAddress + 1.
      MnemonicsForFT1AZRNSettings(mnemonicList, new System.Drawing.Point(programAddress + 1, 0), ref tempCharCount, ref codeIndex, machineCode, plc);
      programAddress = programAddress + tempCharCount;
    }

    /// <summary>
    /// Decodes a PULS or RAMP instruction for FC6A; which one is decided by the header mnemonic's
    /// MnemonicCommand. In standard mode (mode byte 0) an extra parameter block is decoded before
    /// the operands. The total size is padded to a multiple of four, and programAddress ends equal
    /// to codeIndex.
    /// </summary>
    public static void FC6ATypePULS_RAMPImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
    {
      int charCount = 0;
      int index;
      byte pulseTransmissionMethod = machineCode[programAddress + offsetToInstCode];
      string operandOne;
      // Unlike the ZRN decoder, any channel byte above 2 maps to "4" here, so the operand is never
      // empty.
      switch (pulseTransmissionMethod)
      {
        case 0:
        {
          operandOne = "1";
          break;
        }
        case 1:
        {
          operandOne = "2";
          break;
        }
        case 2:
        {
          operandOne = "3";
          break;
        }
        default:
        {
          operandOne = "4";
          break;
        }
      }

      operandOne = plc.SymbolTable.CheckAndAdd(operandOne);

      var mnemonicCommand = "";
      IMnemonic mnemonic = new Mnemonic(new System.Drawing.Point(programAddress, 0), instruction.OperatorName, operandOne);
      // The command text read from the newly built header mnemonic is what selects the PULS or the
      // RAMP parameter block below.
      mnemonicCommand = mnemonic.MnemonicCommand;

      int tmp2 = machineCode[programAddress + offsetToInstCode + 1];
      if (tmp2 == 0)
      {
        mnemonic.Operand += " FC6A Standard Mode";
      }

      else if (tmp2 == 2)
      {
        mnemonic.Operand += " FC5A Compatible Mode";
      }

      for (index = 0; index < instruction.MachineCodeSize; index++)
      {
        mnemonic.SetMachineCode(index, machineCode[codeIndex + index]);
      }

      mnemonic.MachineCodeBytes = instruction.MachineCodeSize;
      // In standard mode a RAMP header is one byte longer. That byte is counted both in the header
      // mnemonic and in the advance below, so the two stay in step.
      if(tmp2==0 && mnemonic.MnemonicCommand == "RAMP") { mnemonic.MachineCodeBytes += 1; }

      mnemonicList.AddMnemonic(mnemonic);

      if (tmp2 == 0 && mnemonic.MnemonicCommand == "RAMP")
      {
        charCount += instruction.MachineCodeSize + 1;
        codeIndex = codeIndex + instruction.MachineCodeSize + 1;
      }
      else
      {
        charCount += instruction.MachineCodeSize;
        codeIndex = codeIndex + instruction.MachineCodeSize;
      }

      int mod;

      if (tmp2 == 0 && mnemonicCommand == "PULS")
      {
        // The first PULS byte enables counting only when it equals 1. Two bytes are skipped for
        // this flag field before the two four-byte values are read.
        int pulseCounting = machineCode[codeIndex];
        IMnemonic mnemonicEnableCount = new Mnemonic();
        mnemonicEnableCount.Operand = pulseCounting == 1 ? "Pulse Counting Enabled" : "Pulse Counting Disabled";
        mnemonicEnableCount.SetMachineCode(0, (byte) tmp2);
        mnemonicEnableCount.MachineCodeBytes = 1;
        mnemonicList.AddMnemonic(mnemonicEnableCount);

        codeIndex = codeIndex + 2;
        charCount += 2;

        int outputPulse;
        byte[] outputPulseByte = new byte[4];

        for (index = 0; index < outputPulseByte.Length; index++)
        {
          outputPulseByte[index] = machineCode[codeIndex];
          codeIndex = codeIndex + 1;
          charCount++;
        }
        // The word order matches the ZRN decoder: with upper-word order, bytes 10 27 00 00 give
        // 10000.
        if (GlobalFunctions.IsEndianUpperWord)
        {
          outputPulse = (outputPulseByte[3]) << 24 | (outputPulseByte[2]) << 16 | (outputPulseByte[1]) << 8 |
                        (outputPulseByte[0]);
        }
        else
        {
          outputPulse = (outputPulseByte[1]) << 24 | (outputPulseByte[0]) << 16 | (outputPulseByte[3]) << 8 |
                        (outputPulseByte[2]);
        }
        IMnemonic mnemonicOutputPulse = new Mnemonic();
        mnemonicOutputPulse.Operand = "Output pulse frequency " + outputPulse.ToString();
        mnemonicOutputPulse.MachineCodeBytes = 4;
        for (index = 0; index < mnemonicOutputPulse.MachineCodeBytes; index++)
        {
          mnemonic.SetMachineCode(index, outputPulseByte[index]);
        }
        mnemonicList.AddMnemonic(mnemonicOutputPulse);

        outputPulse = 0;
        outputPulseByte = new byte[4];
        IMnemonic mnemonictmpOP = new Mnemonic();
        for (index = 0; index < 4; index++)
        {
          mnemonictmpOP.SetMachineCode(index, machineCode[codeIndex]);
          outputPulseByte[index] = machineCode[codeIndex];
          codeIndex = codeIndex + 1;
          charCount++;
        }

        // The preset value's raw bytes are stored on its own mnemonic as they are read, and are
        // then assembled in the same word order.
        if (GlobalFunctions.IsEndianUpperWord)
        {
          outputPulse = (outputPulseByte[3]) << 24 | (outputPulseByte[2]) << 16 | (outputPulseByte[1]) << 8 |
                        (outputPulseByte[0]);
        }
        else
        {
          outputPulse = (outputPulseByte[1]) << 24 | (outputPulseByte[0]) << 16 | (outputPulseByte[3]) << 8 |
                        (outputPulseByte[2]);
        }

        mnemonictmpOP.Operand = "Preset value " + outputPulse.ToString();
        mnemonictmpOP.MachineCodeBytes = 4;
        mnemonicList.AddMnemonic(mnemonictmpOP);
      }

      if (tmp2 == 0 && mnemonicCommand == "RAMP")
      {
        // The single control byte packs three settings. Bit 0x02 is absolute position, bits 0x0C
        // are reversible control, and bit 0x10 is the curve shape. For example, 0x1A gives
        // Enabled, Dual (0x08) and S-shaped curve.
        byte ControlMethod = (machineCode[codeIndex]);

        IMnemonic mnemonicAbsolutePosnMethod = new Mnemonic();
        mnemonicAbsolutePosnMethod.Operand = (ControlMethod & 0x02) == 2
          ? "Absolute Position Mode Enabled"
          : "Absolute Position Mode Disabled";
        mnemonicAbsolutePosnMethod.SetMachineCode(0, (byte)tmp2);
        mnemonicAbsolutePosnMethod.MachineCodeBytes = 0;
        mnemonicList.AddMnemonic(mnemonicAbsolutePosnMethod);

        IMnemonic mnemonicReversible_Control = new Mnemonic();
        // Only 8 and 4 are named; 0 and 0x0C in these bits both show "-".
        if ((ControlMethod & 0x0C) == 8)
        {
          mnemonicReversible_Control.Operand = "Reversible Control Dual";
        }
        else if ((ControlMethod & 0x0C) == 4)
        {
          mnemonicReversible_Control.Operand = "Reversible Control Single";
        }
        else
        {
          mnemonicReversible_Control.Operand = "-";
        }

        mnemonicReversible_Control.SetMachineCode(0, ControlMethod);
        mnemonicReversible_Control.MachineCodeBytes = 1;
        mnemonicList.AddMnemonic(mnemonicReversible_Control);


        IMnemonic mnemonicFrequencyCurve = new Mnemonic();
        mnemonicFrequencyCurve.Operand = "Frequency change curve " + ((ControlMethod & 0x10) == 16 ? "S-shaped curve" : "Straight line");
        mnemonicReversible_Control.MachineCodeBytes = 0;
        mnemonicList.AddMnemonic(mnemonicFrequencyCurve);


        // Three mnemonics were built from the control byte, but it is consumed only once here.
        codeIndex = codeIndex + 1;
        charCount++;

        // The steady and initial frequencies are four bytes each and use the same word-order rule
        // as the other 32-bit fields.
        byte[] tmpByte = new byte[4];
        IMnemonic mnemonicSteadyPulse = new Mnemonic();
        for (int iLoop = 0; iLoop < 4; iLoop++)
        {
          mnemonicSteadyPulse.SetMachineCode(iLoop, machineCode[codeIndex]);
          tmpByte[iLoop] = machineCode[codeIndex];
          codeIndex = codeIndex + 1;
          charCount++;
        }

        int index_tmp;
        if (GlobalFunctions.IsEndianUpperWord)
        {
          index_tmp = (tmpByte[3]) << 24 |
                      (tmpByte[2]) << 16 | (tmpByte[1]) << 8 |
                      (tmpByte[0]);
        }
        else
        {
          index_tmp = (tmpByte[1]) << 24 |
                      (tmpByte[0]) << 16 | (tmpByte[3]) << 8 |
                      (tmpByte[2]);
        }
        mnemonicSteadyPulse.Operand = "Steady Pulse Frequency " + index_tmp.ToString();
        mnemonicSteadyPulse.MachineCodeBytes = 4;
        mnemonicList.AddMnemonic(mnemonicSteadyPulse);

        byte[] tmpByte1 = new byte[4];
        IMnemonic mnemonicInitialPulse = new Mnemonic();
        for (int iLoop = 0; iLoop < 4; iLoop++)
        {
          mnemonicInitialPulse.SetMachineCode(iLoop, machineCode[codeIndex]);
          tmpByte1[iLoop] = machineCode[codeIndex];
          codeIndex = codeIndex + 1;
          charCount++;
        }

        int index_tmp1;
        if (GlobalFunctions.IsEndianUpperWord)
        {
          index_tmp1 = (tmpByte1[3]) << 24 |
                       (tmpByte1[2]) << 16 | (tmpByte1[1]) << 8 |
                       (tmpByte1[0]);
        }
        else
        {
          index_tmp1 = (tmpByte1[1]) << 24 |
                       (tmpByte1[0]) << 16 | (tmpByte1[3]) << 8 |
                       (tmpByte1[2]);
        }
        mnemonicInitialPulse.Operand = "Initial Pulse Frequency " + index_tmp1.ToString();
        mnemonicInitialPulse.MachineCodeBytes = 4;
        mnemonicList.AddMnemonic(mnemonicInitialPulse);


        byte[] tmpByte2 = new byte[2];
        IMnemonic mnemonicFreqChangeRate = new Mnemonic();
        for (int iLoop = 0; iLoop < 2; iLoop++)
        {
          mnemonicFreqChangeRate.SetMachineCode(iLoop, machineCode[codeIndex]);
          tmpByte2[iLoop] = machineCode[codeIndex];
          codeIndex = codeIndex + 1;
          charCount++;
        }

        int index_tmp2;
        // The change rate is read as an explicit little-endian unsigned 16-bit value, so bytes 10
        // 27 give 0x2710 = 10000. The result always lies between 0 and 65535.
        index_tmp2 = Convert.ToInt32((tmpByte2[1]) << 8 | (tmpByte2[0]));
        mnemonicFreqChangeRate.Operand = "Frequency Change Rate " + index_tmp2.ToString();
        mnemonicFreqChangeRate.MachineCodeBytes = 4;
        mnemonicList.AddMnemonic(mnemonicFreqChangeRate);


        byte[] tmpDirByte = new byte[2];
        IMnemonic mnemonicControlDirection = new Mnemonic();
        int controlDirection = 0;
        for (int iLoop = 0; iLoop < 2; iLoop++)
        {
          mnemonicControlDirection.SetMachineCode(iLoop, machineCode[codeIndex]);
          tmpDirByte[iLoop] = machineCode[codeIndex];
          codeIndex = codeIndex + 1;
          charCount++;
        }

        // A direction value of 1 shows Reverse, and every other value shows Forward.
        controlDirection = Convert.ToInt32((tmpDirByte[1]) << 8 | (tmpDirByte[0]));
        mnemonicControlDirection.Operand = controlDirection == 1 ? "Control Direction Reverse" : "Control Direction Forward";
        mnemonicControlDirection.MachineCodeBytes = 2;
        mnemonicList.AddMnemonic(mnemonicControlDirection);

        // The final RAMP parameter is a four-byte preset value, decoded with the same word-order
        // rule.
        byte[] tmpByte3 = new byte[4];
        IMnemonic mnemonicPresetValue = new Mnemonic();
        for (int iLoop = 0; iLoop < 4; iLoop++)
        {
          mnemonicControlDirection.SetMachineCode(iLoop, machineCode[codeIndex]);
          tmpByte3[iLoop] = machineCode[codeIndex];
          codeIndex = codeIndex + 1;
          charCount++;
        }

        int index_tmp3;
        if (GlobalFunctions.IsEndianUpperWord)
        {
          index_tmp3 = (tmpByte3[3]) << 24 |
                       (tmpByte3[2]) << 16 | (tmpByte3[1]) << 8 |
                       (tmpByte3[0]);
        }
        else
        {
          index_tmp3 = (tmpByte3[1]) << 24 |
                       (tmpByte3[0]) << 16 | (tmpByte3[3]) << 8 |
                       (tmpByte3[2]);
        }

        mnemonicPresetValue.MachineCodeBytes = 4;
        mnemonicPresetValue.Operand = "Preset Value " + index_tmp3.ToString();
        mnemonicList.AddMnemonic(mnemonicPresetValue);

      }

      int iNoOfOperandToRead;
      // Standard mode reads three operands (4 - 1) and other modes read two (3 - 1).
      if (tmp2 == 0)
      {
        iNoOfOperandToRead = 4;
      }
      else
      {
        iNoOfOperandToRead = 3;
      }

      // Each operand's byte length comes back through iCounter, which is reset to 0 before every
      // call.
      for (index = 0; index < iNoOfOperandToRead - 1; index++)
      {
        int iCounter = 0;
        string operandAddress = plc.GetMnemonicOperand(machineCode, codeIndex, ref iCounter, 0);

        operandAddress = plc.SymbolTable.CheckAndAdd(operandAddress);

        mnemonic = new Mnemonic(new System.Drawing.Point(programAddress + index + 1, 0), string.Empty, operandAddress);
        for (var i = 0; i < iCounter; i++)
        {
          mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
        }

        mnemonic.MachineCodeBytes = (short) iCounter;
        mnemonicList.AddMnemonic(mnemonic);
        codeIndex = codeIndex + iCounter;
        charCount += iCounter;
      }

      //adding count of des operand in last mnemonic bytes...
      mnemonicList.GetMnemonic(mnemonicList.GetMnemonicCount() - 1).MachineCodeBytes += 2;
      codeIndex = codeIndex + 2;
      charCount += 2;

      // Padding is always applied here. For example, charCount 30 gives mod 2, so 2 bytes are
      // added to reach 32.
      mod = charCount % 4;
      if (mod != 0)
      {
        charCount = charCount + 4 - mod;
        codeIndex = codeIndex + (4 - mod);
      }

      // programAddress is set to codeIndex rather than being increased by charCount, so both
      // values end equal.
      programAddress = codeIndex;
    }

    /// <summary>
    /// Rebuilds the ladder's text table from a text-table block. Any existing texts are cleared
    /// first. The block size word is read at offsets 2 and 3, and the text count at offset + 3. A
    /// table of two-byte offsets, relative to programAddress, starts at programAddress + 8. Only
    /// programAddress is advanced; codeIndex is left unchanged.
    /// </summary>
    public static void TextTableImp(InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, ILadder ladder)
    {
      ITextTable teTextTable = ladder.TextList;
      teTextTable.ClearAllTexts();
      int iSize = GlobalFunctions.MakeWord(machineCode[programAddress + 0x02], machineCode[programAddress + 0x03]);
      int textCount = machineCode[programAddress + offsetToInstCode + 3];
      var textAddressList = new List<int>(textCount);
      for (int iPtr = 0; iPtr < textCount; ++iPtr)
      {
        int address = programAddress;
        // Each offset is relative to the start of the block, so adding programAddress gives the
        // absolute position of that text.
        address += GlobalFunctions.MakeWord(machineCode[programAddress + 8 + 2 * iPtr], machineCode[programAddress + 8 + 2 * iPtr + 1]);
        textAddressList.Add(address);
      }

      string charCode = string.Empty;
      // The text encoding name comes from the LCD character setting of the FT1A or FC6A function
      // area settings.
      if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
      {
        charCode = GlobalFunctions.CharacterSetString(((FunctionAreaSettings.FAS_FT1A) ladder.GetPlc().GetFunctionAreaSettings()).LCDSetting.CharacterSetting);
      }
      else if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
      {
        charCode = GlobalFunctions.CharacterSetString(((FunctionAreaSettings.FAS_FC6A) ladder.GetPlc().GetFunctionAreaSettings()).LCDSetting.CharacterSetting);
      }

      // textNo is 1-based and increases even for skipped slots, so each text keeps its slot
      // number.
      int textNo = 0;
      for (int i = 0; i < textCount; i++)
      {
        bool isInValid = false;
        ++textNo;
        // An offset of zero marks an empty slot, and nothing is added for it.
        if (textAddressList[i] - programAddress != 0)
        {
          int ptr = 0;
          List<byte> text = new List<byte>();
          while (true)
          {
            // Bytes are collected until a 0x00 terminator is found.
            byte iTmp = machineCode[textAddressList[i] + ptr++];
            if (iTmp == 0x00)
            {
              // At the terminator, the first four bytes of the entry are checked. If all four are
              // zero, the entry is marked invalid and skipped. If the first byte is 0 but a later
              // one is not, an empty string is added instead.
              int sum = 0;
              for (var iLoop = 1; iLoop < 4; iLoop++)
              {
                sum += machineCode[textAddressList[i] + iLoop];
              }

              if (sum != 0 || machineCode[textAddressList[i]] != 0x00)
              {
                break;
              }
              isInValid = true;
              break;
            }

            text.Add(iTmp);
          }

          if (!isInValid)
          {
            string tmpText = System.Text.Encoding.GetEncoding(charCode).GetString(text.ToArray());
            teTextTable.AddText(textNo, tmpText);
          }
        }
      }

      // The block spans iSize four-byte units plus 4 bytes, so iSize 10 advances programAddress by
      // 44.
      programAddress = programAddress + (iSize * 4 + 4);
    }

    /// <summary>
    /// Decodes a SCALE instruction. After the header come fixed parameters: two 2-byte input
    /// limits, then output maximum, output minimum and deadband as 4-byte floats, then five
    /// operands and two trailing bytes. Parameters are read through iAddress starting at
    /// programAddress + 8, the size is padded to a multiple of four, and codeIndex ends equal to
    /// the new programAddress.
    /// </summary>
    public static void ScaleInstruction(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
    {
      // charCount starts at the eight header bytes, while codeIndex is advanced by
      // instruction.MachineCodeSize.
      int charCount = 8;
      IMnemonic tmpIMnemonic = new Mnemonic(new System.Drawing.Point(programAddress, 0), instruction.OperatorName);

      for (int iLoop = 0; iLoop < instruction.MachineCodeSize; iLoop++)
      {
        tmpIMnemonic.SetMachineCode(iLoop, machineCode[codeIndex + iLoop]);
      }

      mnemonicList.AddMnemonic(tmpIMnemonic);
      codeIndex = codeIndex + instruction.MachineCodeSize;



      
      int iAddress = 0;
      iAddress += programAddress + 8;

      string tmp1 = string.Empty;
      string operand = string.Empty;
      EnumDataTypes datatype = 0;
      // A byte of 0x01 at offset 5 selects GENERAL, and any other value selects Float. This type
      // also controls how the input limits are read and is passed to GetMnemonicOperand.
      if (machineCode[programAddress + 0x05] == 0x01)
      {
        datatype = EnumDataTypes.GENERAL;
      }
      else
      {
        datatype = EnumDataTypes.Float;
      }

      //1. Input Maximum value
      string tmpStr = "Input Maximum Value ";
      // Only two bytes are used, padded with zero upper bytes. Float reads them as signed 16-bit
      // (FF FF gives -1); otherwise they are read as 32-bit (FF FF gives 65535).
      byte[] dummyByte = new byte[4];
      dummyByte[2] = dummyByte[3] = 0x00;
      dummyByte[0] = machineCode[iAddress];
      dummyByte[1] = machineCode[iAddress + 1];
      if (datatype == EnumDataTypes.Float)
      {
        operand = BitConverter.ToInt16(dummyByte, 0).ToString();

      }
      else operand = BitConverter.ToInt32(dummyByte, 0).ToString();
      
      IMnemonic tmpMnemonic = new Mnemonic(new System.Drawing.Point(iAddress, 0), string.Empty, tmpStr + operand);
      tmpMnemonic.SetMachineCode(0, Convert.ToByte(machineCode[iAddress]));
      iAddress++;
      charCount++;
      tmpMnemonic.SetMachineCode(1, Convert.ToByte(machineCode[iAddress]));
      iAddress++;
      charCount++;
      tmpMnemonic.MachineCodeBytes = 2;
      mnemonicList.AddMnemonic(tmpMnemonic);

      //2. Input Minimum value
      tmpStr = "Input Minimum Value ";
      dummyByte = new byte[4];
      dummyByte[2] = dummyByte[3] = 0x00;
      dummyByte[0] = machineCode[iAddress];
      dummyByte[1] = machineCode[iAddress + 1];
      if (datatype == EnumDataTypes.Float)
      {
        operand = BitConverter.ToInt16(dummyByte, 0).ToString();

      }
      else operand = BitConverter.ToInt32(dummyByte, 0).ToString();
      
      tmpMnemonic = new Mnemonic(new System.Drawing.Point(iAddress, 0), string.Empty, tmpStr + operand);
      tmpMnemonic.SetMachineCode(0, Convert.ToByte(machineCode[iAddress]));
      iAddress++;
      charCount++;
      tmpMnemonic.SetMachineCode(1, Convert.ToByte(machineCode[iAddress]));
      iAddress++;
      charCount++;
      tmpMnemonic.MachineCodeBytes = 2;
      mnemonicList.AddMnemonic(tmpMnemonic);

      //3. Output maximum value (the values with one decimal at least, as the settings write them)
      tmp1 = "Output Maximum Value ";
      dummyByte = new byte[4];
      // BitConverter.ToSingle reads four bytes in host byte order. The text uses the current
      // culture's decimal separator, so 100 may appear as "100.0" or "100,0".
      float temporary = (float) BitConverter.ToSingle(machineCode, iAddress);
      tmpMnemonic = new Mnemonic(new System.Drawing.Point(iAddress, 0), string.Empty, tmp1 + temporary.ToString("0.0######", System.Globalization.CultureInfo.CurrentCulture));
      for (int iLoop = 0; iLoop < 4; iLoop++)
      {
        tmpMnemonic.SetMachineCode(iLoop, Convert.ToByte(machineCode[iAddress]));
        iAddress++;
        charCount++;
      }

      tmpMnemonic.MachineCodeBytes = 4;
      mnemonicList.AddMnemonic(tmpMnemonic);
      //4. Output Minimum value
      tmp1 = "Output Minimum Value ";
      temporary = (float) BitConverter.ToSingle(machineCode, iAddress);
      tmpMnemonic = new Mnemonic(new System.Drawing.Point(iAddress, 0), string.Empty, tmp1 + temporary.ToString("0.0######", System.Globalization.CultureInfo.CurrentCulture));
      for (int iLoop = 0; iLoop < 4; iLoop++)
      {
        tmpMnemonic.SetMachineCode(iLoop, Convert.ToByte(machineCode[iAddress]));
        iAddress++;
        charCount++;
      }

      tmpMnemonic.MachineCodeBytes = 4;
      mnemonicList.AddMnemonic(tmpMnemonic);
      // 5. Deadband
      tmp1 = "Deadband ";
      temporary = (float) BitConverter.ToSingle(machineCode, iAddress);
      tmpMnemonic = new Mnemonic(new System.Drawing.Point(iAddress, 0), string.Empty, tmp1 + temporary.ToString("0.0######", System.Globalization.CultureInfo.CurrentCulture));
      for (int iLoop = 0; iLoop < 4; iLoop++)
      {
        tmpMnemonic.SetMachineCode(iLoop, Convert.ToByte(machineCode[iAddress]));
        iAddress++;
        charCount++;
      }

      tmpMnemonic.MachineCodeBytes = 4;
      mnemonicList.AddMnemonic(tmpMnemonic);

      //Source, set1, set2, set3 operands...
      int counter = 0;
      // Five operands are read. An empty address skips CheckAndAdd but still produces a mnemonic,
      // and counter is reset after each one so the next call starts from 0.
      for (int index = 0; index < 5; index++)
      {
        string tmpAddress = plc.GetMnemonicOperand(machineCode, iAddress, ref counter, (int) datatype);
        if (tmpAddress != string.Empty)
        {
          tmpAddress = plc.SymbolTable.CheckAndAdd(tmpAddress);
        }

        tmpMnemonic = new Mnemonic(new System.Drawing.Point(iAddress, 0), string.Empty, tmpAddress);

        for (var i = 0; i < counter; i++)
        {
          tmpMnemonic.SetMachineCode(i, machineCode[iAddress + i]);
        }

        tmpMnemonic.MachineCodeBytes = (short) counter;
        mnemonicList.AddMnemonic(tmpMnemonic);
        iAddress += counter;
        charCount += counter;
        counter = 0;
      }

      // Two trailing bytes are added to the last operand mnemonic, and the count is padded to a
      // multiple of four. For example, a count of 26 gives remainder 2 and becomes 28.
      mnemonicList.GetMnemonic(mnemonicList.GetMnemonicCount() - 1).MachineCodeBytes += 2;
      charCount += 2;
      iAddress += 2;
      int remainder = charCount % 0x04;
      if (remainder != 0)
      {
        charCount = charCount + 4 - remainder;
        codeIndex = codeIndex + (4 - remainder);
      }

      programAddress = programAddress + charCount;
      // codeIndex is set to the advanced programAddress, so the two positions end equal.
      codeIndex = programAddress;
    }
    #endregion
  }
}
