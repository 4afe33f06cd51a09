/*
 * Decodes two kinds of instruction from a PLC machine-code byte array into rows of an IMnemonic
 * list. The first is an instruction whose mode shows as READ or WRITE; the second is a logging
 * instruction with optional file, format and line-data settings. Each decoder starts at
 * programAddress and reads header flag bytes at fixed offsets. It then walks operands through
 * plc.GetMnemonicOperand with a codeIndex cursor and adds one Mnemonic per row. bytesRead tallies
 * the bytes consumed; after padding to four bytes under some model checks, it is what advances
 * programAddress for the caller. SetOperandDatatype turns a data-type code into the operand
 * setting type stored on logging line-data rows.
 */
using System;
using System.Drawing;
using System.Text;

using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;


using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.LadderCompiler;


namespace WindLDR.DataClasses.PLCs
{
	/// <summary>
	/// convert machine code to mnemonic format functions.
	/// </summary>
    internal partial class MacToMnemonicFormatFunctions
    {
        public static void RunaImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int		bytesRead = 0;
            int		i;
            // E packs three fields: bit 0x40 picks WRITE over READ, bits 0x30 are the type code
            // passed to every GetMnemonicOperand call here, and the low nibble is the count.
            // Example: E = 0x65 gives WRITE, type code 0x20 and count 5.
            byte	E = machineCode[programAddress + offsetToInstCode + 1];
            // G is not consumed through codeIndex; it is shown as the last row of the instruction.
            byte	G = machineCode[programAddress + offsetToInstCode + 2];
            byte	I = machineCode[programAddress + offsetToInstCode + 3];
            String	StrTemp;

            if	((E & 0x40) > 0)	StrTemp = "WRITE";
            else					StrTemp = "READ";

            // The result of CheckAndAdd replaces the text, so what is shown is whatever the symbol
            // table hands back; even the mode word goes through it.
            StrTemp = plc.SymbolTable.CheckAndAdd(StrTemp);

            // Row positions are programAddress plus the row's ordinal (0 for the operator, then 1,
            // 2, and so on for operands), with the Y coordinate always 0.
            IMnemonic mnemonic = new Mnemonic(new Point(programAddress,0), instruction.OperatorName, StrTemp);
            for(i = 0; i < instruction.MachineCodeSize; i++)
                mnemonic.SetMachineCode(i, machineCode[codeIndex+i]);
            mnemonic.MachineCodeBytes = instruction.MachineCodeSize;

            mnemonicList.AddMnemonic(mnemonic);

            // bytesRead and codeIndex advance together here, but only bytesRead feeds the final
            // programAddress update.
            bytesRead += instruction.MachineCodeSize;
            codeIndex += instruction.MachineCodeSize;

            int	Opd1len = 0;

            // Opd1len is reset to 0 before each call and comes back as the operand's byte length,
            // which sizes both the copied machine code and the advance of both cursors.
            StrTemp = plc.GetMnemonicOperand(machineCode,  codeIndex, ref Opd1len, E & 0x30);
            StrTemp = plc.SymbolTable.CheckAndAdd(StrTemp);
            if((I & 0x01) > 0)	mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, StrTemp, 'R');
            else				mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, StrTemp, '-');
            for(i = 0; i < Opd1len; i++)
                mnemonic.SetMachineCode(i, machineCode[codeIndex+i]);
            mnemonic.MachineCodeBytes = (short) Opd1len;

            mnemonicList.AddMnemonic(mnemonic);
            bytesRead += Opd1len;
            codeIndex += Opd1len;

            Opd1len = 0;

            StrTemp = plc.GetMnemonicOperand(machineCode,  codeIndex, ref Opd1len, E & 0x30);
            StrTemp = plc.SymbolTable.CheckAndAdd(StrTemp);
            mnemonic = new Mnemonic(new Point(programAddress+2,0), string.Empty, StrTemp);
            for(i = 0; i < Opd1len; i++)
                mnemonic.SetMachineCode(i, machineCode[codeIndex+i]);
            mnemonic.MachineCodeBytes = (short) Opd1len;

            mnemonicList.AddMnemonic(mnemonic);
            bytesRead += Opd1len;
            codeIndex += Opd1len;


            // Number of items to transfer.
            byte	TempValue;
            // The count comes from E rather than from the operand stream, so its row has no
            // machine-code bytes and neither cursor moves.
            TempValue = (byte)(E & 0x0F);
            mnemonic = new Mnemonic(new Point(programAddress+3,0), string.Empty, plc.SymbolTable.CheckAndAdd(TempValue.ToString()));
            mnemonic.MachineCodeBytes = 0;
            mnemonicList.AddMnemonic(mnemonic);

            // These models carry the reset operand after the second operand: its byte and three pad
            // bytes, listed after the count as the instruction lists it.
            if(GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
            {
                // This row shares the count's position, programAddress+3, and shows only the first
                // of the four bytes as a decimal number; all four bytes are copied and both
                // cursors skip them.
                mnemonic = new Mnemonic(new Point(programAddress+3,0), string.Empty, plc.SymbolTable.CheckAndAdd(machineCode[codeIndex].ToString()));
                for(i = 0; i < 4; i++)
                    mnemonic.SetMachineCode(i, machineCode[codeIndex+i]);
                mnemonic.MachineCodeBytes = 4;
                mnemonicList.AddMnemonic(mnemonic);
                bytesRead += 4;
                codeIndex += 4;
            }

            // Models passing IsFC6A take two more operands and then pad; the others take one.
            if(GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                SetOperandDatatype(E&0x30);

                Opd1len = 0;

                // Both extra operands use the same E type code as the first two.
                StrTemp = plc.GetMnemonicOperand(machineCode,  codeIndex, ref Opd1len, E & 0x30);
                StrTemp = plc.SymbolTable.CheckAndAdd(StrTemp);
                mnemonic = new Mnemonic(new Point(programAddress+4,0), string.Empty, StrTemp);
                for(i = 0; i < Opd1len; i++)
                    mnemonic.SetMachineCode(i, machineCode[codeIndex+i]);
                mnemonic.MachineCodeBytes = (short) Opd1len;

                mnemonicList.AddMnemonic(mnemonic);
                bytesRead += Opd1len;
                codeIndex += Opd1len;

                Opd1len = 0;

                StrTemp = plc.GetMnemonicOperand(machineCode,  codeIndex, ref Opd1len, E & 0x30);
                StrTemp = plc.SymbolTable.CheckAndAdd(StrTemp);
                mnemonic = new Mnemonic(new Point(programAddress+5,0), string.Empty, StrTemp);
                for(i = 0; i < Opd1len; i++)
                    mnemonic.SetMachineCode(i, machineCode[codeIndex+i]);
                mnemonic.MachineCodeBytes = (short) Opd1len;
                mnemonicList.AddMnemonic(mnemonic);
                bytesRead += Opd1len;
                codeIndex += Opd1len;

                mnemonic = new Mnemonic(new Point(programAddress+6,0), string.Empty, plc.SymbolTable.CheckAndAdd(G.ToString()));
                mnemonicList.AddMnemonic(mnemonic);
                mnemonic.MachineCodeBytes = 0;
                // The last row in the list is the G row just added, so it gains two machine-code
                // bytes, matched by the two added to bytesRead.
                mnemonicList.GetMnemonic(mnemonicList.GetMnemonicCount() - 1).MachineCodeBytes += 2;

                bytesRead += 2;

                // Pads the instruction to a multiple of four bytes. Example: bytesRead 18 gives
                // mod 2, so 2 is added for a total of 20; a total already divisible by 4 is left
                // alone.
                int mod = bytesRead % 4;
                if (mod != 0)
                {
                    bytesRead += (4 - mod);
                    codeIndex += (4 - mod);
                }

                // In this branch codeIndex ends at the instruction's start; only programAddress
                // carries the advance out.
                codeIndex = programAddress;
            }
            else
            {
                Opd1len = 0;

                StrTemp = plc.GetMnemonicOperand(machineCode, codeIndex, ref Opd1len, E & 0x30);
                StrTemp = plc.SymbolTable.CheckAndAdd(StrTemp);
                mnemonic = new Mnemonic(new Point(programAddress+4,0), string.Empty, StrTemp);
                for(i = 0; i < Opd1len; i++)
                    mnemonic.SetMachineCode(i, machineCode[codeIndex+i]);
                mnemonic.MachineCodeBytes =  (short) Opd1len;

                mnemonicList.AddMnemonic(mnemonic);
                bytesRead += Opd1len;
                codeIndex += Opd1len;

                // Here G's row gets no bytes and bytesRead gets no padding, so the advance is just
                // the header, the operands and any four-byte entry.
                mnemonic = new Mnemonic(new Point(programAddress+5,0), string.Empty, plc.SymbolTable.CheckAndAdd(G.ToString()));
                mnemonicList.AddMnemonic(mnemonic);
                mnemonic.MachineCodeBytes = 0;
            }

            // The caller sees the advance through the ref parameter.
            programAddress += bytesRead;
        }

        /// <summary>
        /// Decodes one logging instruction: the operator row, an eight-byte access ID, two devices
        /// and a count byte. An optional block of option rows follows, then count line-data
        /// entries, each an operand, a data-type byte and a value byte. Option rows appear only
        /// when byte 5 of the operator's machine code has low nibble 4 and IsEnableDLOG2nd accepts
        /// the PLC type. They are decoded from bytes when that byte's high nibble is 1; otherwise
        /// fixed default rows are added. Only the line-data operands go through the symbol table.
        /// </summary>
        public static void LoggingImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex,
                        int offsetToInstCode, byte[] machineCode, PLC plc, ICSVFileFormatTable csvFileFormatTable)
        {
            int		bytesRead = 0;
            int		i;
            IMnemonic	mnemonic = new Mnemonic(new Point(programAddress,0), instruction.OperatorName);
            for(i = 0; i < instruction.MachineCodeSize; i++)
                mnemonic.SetMachineCode(i, machineCode[codeIndex+i]);
            mnemonic.MachineCodeBytes = instruction.MachineCodeSize;

            mnemonicList.AddMnemonic(mnemonic);

            bool isExtraOptionFunctionEnabled = false;
            bool isMessageOptionFunctionEnabled = false;

            // Example: byte 5 = 0x14 sets both flags and gives the fully decoded option block;
            // 0x04 alone gives the default rows; 0x10 alone gives no option rows, because the
            // outer test needs the message flag.
            if((mnemonic.GetMachineCode(5) & 0x0F) == 0x04)
            {
                isMessageOptionFunctionEnabled = true;
            }

            if((mnemonic.GetMachineCode(5) & 0xF0) == 0x10)
            {
                isExtraOptionFunctionEnabled = true;
            }

            bytesRead += instruction.MachineCodeSize;
            codeIndex += instruction.MachineCodeSize;

            // opd1Len is set to 1 before each GetMnemonicOperand call in this method, passed again
            // as the last argument, and comes back as the operand's length.
            int		opd1Len = 1;
            byte[]	tempArray = new byte[8];
            // Access ID.
            for(int j = 0; j < 8; j++)
            {
                tempArray[j] = machineCode[codeIndex + j ];
                mnemonic.SetMachineCode(j, machineCode[codeIndex+j]);
            }
            // Trailing NUL padding is trimmed, so an ID shorter than eight bytes shows without it;
            // for example, two letters followed by six zero bytes show as just those two letters.
            string tempString = Encoding.ASCII.GetString(tempArray, 0, tempArray.Length).TrimEnd('\0');
            mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, tempString);
            mnemonicList.AddMnemonic(mnemonic);
            mnemonic.MachineCodeBytes = 8;
            // Both cursors move 7, leaving codeIndex on the last ID byte, where the first device
            // read starts.
            codeIndex += 7;
            bytesRead += 7;
            // Source device and read device.
            for(int j = 1; j <= 2; j++)
            {
                opd1Len = 1; string Dt = plc.GetMnemonicOperand(machineCode, codeIndex , ref opd1Len, opd1Len);
                mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, Dt);

                // bytesRead grows by 2 per device on every model. Without IsFc6a, codeIndex also
                // moves 2 per device inside this loop; with it, codeIndex moves by the operand
                // length less one after the loop, and the row records that many bytes.
                for(int k = 0; k < 2; k++)
                {
                    mnemonic.SetMachineCode(k, machineCode[codeIndex+k]);
                    if(!plc.IsFc6a())
                        codeIndex++;

                    bytesRead++;
                }

                if(plc.IsFc6a())
                {
                    codeIndex += (opd1Len - 1);
                    mnemonic.MachineCodeBytes = (short) (opd1Len - 1);
                }

                mnemonicList.AddMnemonic(mnemonic);
            }

            // File name.
            codeIndex += 1;
            bytesRead++;
            // The count byte is shown as a decimal number and recorded as two bytes; both cursors
            // move two in total around it.
            string FileName1 = machineCode[codeIndex].ToString();
            mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, FileName1);
            mnemonicList.AddMnemonic(mnemonic);
            mnemonic.MachineCodeBytes = 2;
            codeIndex += 1;
            bytesRead++;

            // The count row's text is parsed back into the number of line-data entries decoded at
            // the end. For example, a byte of 3 shows "3" and yields three entries, while 0 yields
            // none.
            int option = Convert.ToInt32(mnemonic.Operand);
            // Without the message flag, or on a PLC type that IsEnableDLOG2nd rejects, no option
            // rows are added and no option bytes are consumed, so line data follows the count
            // directly.
            if(isMessageOptionFunctionEnabled && GlobalFunctions.IsEnableDLOG2nd(plc.GetPLCType()))
            {
                if(isExtraOptionFunctionEnabled)
                {
                    mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "Option");
                    mnemonicList.AddMnemonic(mnemonic);

                    bool isAdvancedOption = false;

                    // A zero mode byte means Basic. Any other value means Advanced, which adds
                    // eight file-setting rows before the format rows.
                    if(machineCode[++codeIndex] == 0x00)
                    {
                        mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "Basic");
                    }
                    else
                    {
                        mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "Advanced");

                        isAdvancedOption = true;
                    }

                    mnemonicList.AddMnemonic(mnemonic);
                    bytesRead++;
                    byte OutputIntegerValue = machineCode[++codeIndex];

                    if(OutputIntegerValue == 0x00)
                    {
                        mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "-");
                    }
                    else
                    {
                        mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, OutputIntegerValue.ToString());
                    }

                    mnemonicList.AddMnemonic(mnemonic);
                    bytesRead++;
                    // This byte is both shown (0 as "-") and used as the key into
                    // csvFileFormatTable. A null result selects the fallback output-row text and
                    // ASCII encoding below.
                    ICSVFileFormatInfo	CSVFileFormatInfo = csvFileFormatTable.Get(OutputIntegerValue);
                    byte IntegerValue = 0;

                    if(isAdvancedOption)
                    {
                        //FILE NAME
                        byte[] fileName = new byte[machineCode[++codeIndex] - 1];
                        // The length byte counts the name plus one trailing byte, so length L
                        // copies L-1 name bytes, and the next pre-increment read skips the
                        // trailing byte. Example: L = 5 copies 4 characters, and bytesRead grows
                        // by 6 for the length byte, the name and the skipped byte. L must be at
                        // least 1; a value of 1 yields just ".csv".
                        Array.Copy(machineCode, ++codeIndex, fileName, 0, fileName.Length);
                        mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, Encoding.ASCII.GetString(fileName) + ".csv");

                        mnemonicList.AddMnemonic(mnemonic);

                        codeIndex += fileName.Length;
                        bytesRead += (fileName.Length + 2);

                        // Setting
                        IntegerValue = machineCode[++codeIndex];
                        // Setting byte bits used below: 0x10 is zero suppress (it also picks the
                        // separator case), bits 1 to 3 are the date and time format, 0x20 adds a
                        // comment operand and 0x01 a second operand.
                        bytesRead++;

                        //ZERO SUPPR
                        if((IntegerValue & 0x10) != 0)
                        {
                            mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "Zero suppress");
                        }
                        else
                        {
                            mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "-");
                        }

                        mnemonicList.AddMnemonic(mnemonic);

                        //DATE & TIME
                        int	dateTimeFormat = ((IntegerValue>>1)&0x07);
                        // Example: a setting byte of 0x0B gives (0x0B >> 1) & 7 = 5, shown as
                        // "YY+MM+DD+HH+MM"; values 0 and 7 show "-".
                        switch(dateTimeFormat)
                        {
                            case 1:		mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "YY");					break;
                            case 2:		mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "YY+MM");				break;
                            case 3:		mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "YY+MM+DD");			break;
                            case 4:		mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "YY+MM+DD+HH");		break;
                            case 5:		mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "YY+MM+DD+HH+MM");		break;
                            case 6:		mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "YY+MM+DD+HH+MM+SS");	break;
                            default:	mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "-");					break;
                        }

                        mnemonicList.AddMnemonic(mnemonic);

                        //COMMENT
                        if((IntegerValue & 0x20) != 0)
                        {
                            // Optional operands are read from the current codeIndex, then both
                            // cursors move by their length less one; when the flag is clear, no
                            // byte is consumed.
                            int opd1LenLocal = 1; string Dt8 = plc.GetMnemonicOperand(machineCode, codeIndex, ref opd1LenLocal, opd1LenLocal);
                            mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, Dt8);

                            codeIndex += (opd1LenLocal - 1);
                            bytesRead += (opd1LenLocal - 1);
                        }
                        else
                        {
                            mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "-");
                        }

                        mnemonicList.AddMnemonic(mnemonic);

                        if((IntegerValue & 0x01) != 0)
                        {
                            int opd2Len = 1; string opd2 = plc.GetMnemonicOperand(machineCode, codeIndex, ref opd2Len, opd2Len);
                            mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, opd2);

                            codeIndex += (opd2Len - 1);
                            bytesRead += (opd2Len - 1);
                        }
                        else
                        {
                            mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "-");
                        }

                        mnemonicList.AddMnemonic(mnemonic);

                        //SEPARATOR
                        if((IntegerValue & 0x10) != 0)
                        {
                            // With zero suppress on, the separator byte is skipped and shown as
                            // "-"; otherwise it is shown as a decimal number. Either way one byte
                            // is counted.
                            codeIndex++;
                            mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "-");
                        }
                        else
                        {
                            mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, machineCode[++codeIndex].ToString());
                        }

                        mnemonicList.AddMnemonic(mnemonic);
                        bytesRead++;

                        // One more byte is passed over before the update trigger.
                        codeIndex++;
                        bytesRead++;

                        //UPDATE TRIGER
                        if(machineCode[codeIndex + 1] == 0xFF && machineCode[codeIndex + 2] == 0xFF)
                        {
                            // Two 0xFF bytes after codeIndex mean no update trigger: they are
                            // skipped and "-" is shown. Anything else is read as an operand.
                            mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "-");
                            mnemonicList.AddMnemonic(mnemonic);

                            codeIndex += 2;
                            bytesRead += 2;
                        }
                        else
                        {
                            int opd1LenLocal = 1; string Dt8 = plc.GetMnemonicOperand(machineCode, codeIndex, ref opd1LenLocal, opd1LenLocal);
                            mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, Dt8);
                            mnemonicList.AddMnemonic(mnemonic);

                            codeIndex += (opd1LenLocal - 1);
                            bytesRead += (opd1LenLocal - 1);
                        }

                        //MAXIMUM NUM OF LINE
                        byte IntegerValueForMaximumNumOfLine = machineCode[++codeIndex];

                        // A maximum of 0 shows "No limit"; other values show as their decimal
                        // number.
                        if(IntegerValueForMaximumNumOfLine != 0x00)
                        {
                            mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, IntegerValueForMaximumNumOfLine.ToString());
                        }
                        else
                        {
                            mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "No limit");
                        }

                        mnemonicList.AddMnemonic(mnemonic);
                        bytesRead++;
                    }

                    //FORMAT
                    IMnemonic formatMnemonic;
                    // Format byte: 0 is "No output", 2 is "Output only first line of file", and
                    // any other value is "Output". The operand text is compared below, so these
                    // strings must stay in step with those checks.
                    switch(machineCode[++codeIndex])
                    {
                    case 0x00:
                        {
                            formatMnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "No output");
                            break;
                        }
                    case 0x02:
                        {
                            formatMnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "Output only first line of file");
                            break;
                        }
                    default:
                        {
                            formatMnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "Output");
                            break;
                        }
                    }

                    mnemonicList.AddMnemonic(formatMnemonic);
                    bytesRead++;

                    // This flags byte drives the output row (bits 0 and 1), the title (bits 2 and
                    // 3) and the 0x10 operand that follow.
                    IntegerValue = machineCode[++codeIndex];
                    bytesRead++;

                    //OUTPUT ROW
                    if(formatMnemonic.Operand == "No output")
                    {
                        // Checks run in order: no output wins, then low two bits equal to 1, then
                        // a missing CSV format, and only then the header text.
                        mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "-");
                    }
                    else if((IntegerValue&0x03) == 0x01)
                    {
                        mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "For web page editor");
                    }
                    else if(CSVFileFormatInfo == null)
                    {
                        mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "Optional \"Time\"");
                    }
                    else
                    {
                        string FirstDataFieldLine = string.Empty;
                        // Pulls the first quoted field from HeaderData, treating position 0 as the
                        // opening quote; a doubled quote is stepped over and later unescaped.
                        // Example: "Ti""me",X finds the closing quote at 7 and shows Optional
                        // "Ti"me". With no closing quote the row is just "Optional".
                        for(int pos = 1; pos < CSVFileFormatInfo.HeaderData.Length; pos++)
                        {
                            if(CSVFileFormatInfo.HeaderData[pos] == '"')
                            {
                                if(pos + 1 < CSVFileFormatInfo.HeaderData.Length && CSVFileFormatInfo.HeaderData[pos + 1] == '"')
                                {
                                    pos = pos + 1;
                                }
                                else
                                {
                                    FirstDataFieldLine = " \"" + CSVFileFormatInfo.HeaderData.Substring(1, pos - 1).Replace("\"\"", "\"") + "\"";
                                    break;
                                }
                            }
                        }
                        mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Optional" + FirstDataFieldLine);
                    }

                    mnemonicList.AddMnemonic(mnemonic);

                    //TITLE
                    if(formatMnemonic.Operand == "No output")
                    {
                        mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "-");
                    }
                    else
                    {
                        // Example: 0x04 gives (0x04 >> 2) & 3 = 1, shown as "Tag name"; 2 gives
                        // "Comment", and 0 and 3 give "Device address".
                        switch((IntegerValue>>2)&0x03)
                        {
                        case 0x01:	{ mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "Tag name");			break; }
                        case 0x02:	{ mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "Comment");				break; }
                        default:	{ mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "Device address");		break; }
                        }
                    }

                    mnemonicList.AddMnemonic(mnemonic);

                    //ENCODE
                    if(CSVFileFormatInfo == null)
                    {
                        // The encoding text follows the CSV format's character set; a null format
                        // or an unlisted set shows ASCII.
                        mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "ASCII");
                    }
                    else if(CSVFileFormatInfo.CharacterSet ==  CSVFileFormatCharacterSet.GB2312)
                    {
                        mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "Chinese (GB2312)");
                    }
                    else if(CSVFileFormatInfo.CharacterSet == CSVFileFormatCharacterSet.ISO88591)
                    {
                        mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "European (ISO 8859-1 (Latin 1))");
                    }
                    else if(CSVFileFormatInfo.CharacterSet == CSVFileFormatCharacterSet.ShiftJIS)
                    {
                        mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "Japanese (Shift-JIS)");
                    }
                    else if(CSVFileFormatInfo.CharacterSet == CSVFileFormatCharacterSet.UTF8withBOM)
                    {
                        mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "Unicode (UTF-8) with BOM");
                    }
                    else if(CSVFileFormatInfo.CharacterSet == CSVFileFormatCharacterSet.UTF8withoutBOM)
                    {
                        mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "Unicode (UTF-8) without BOM");
                    }
                    else
                    {
                        mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "ASCII");
                    }

                    mnemonicList.AddMnemonic(mnemonic);

                    if((IntegerValue & 0x10) != 0)
                    {
                        // Bit 0x10 of the flags byte adds an operand, read like the optional ones
                        // above; otherwise the row is "-" and no bytes move.
                        int opd3Len = 1; string opd3 = plc.GetMnemonicOperand(machineCode, codeIndex, ref opd3Len, opd3Len);
                        mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, opd3);
                        codeIndex += (opd3Len - 1);
                        bytesRead += (opd3Len - 1);
                    }
                    else
                    {
                        mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, "-");
                    }

                    mnemonicList.AddMnemonic(mnemonic);

                    //ENABLE/DISABLE
                    IntegerValue = machineCode[++codeIndex];
                    // This byte replaces the flags byte and drives every remaining row: 0x80
                    // enable, 0x08 date and time, 0x10 with 0x08 the next row, 0x02 space and 0x01
                    // quoting.
                    bytesRead++;

                    if((IntegerValue & 0x80) == 0)
                    {
                        mnemonicList.AddMnemonic(new Mnemonic(new Point(programAddress+1,0), string.Empty, "Disabled"));
                    }
                    else
                    {
                        mnemonicList.AddMnemonic(new Mnemonic(new Point(programAddress+1,0), string.Empty, "Enabled"));
                    }

                    //TIME
                    if((IntegerValue&0x08) == 0)
                    {
                        mnemonicList.AddMnemonic(new Mnemonic(new Point(programAddress+1,0), string.Empty, "Output date and time"));
                    }
                    else
                    {
                        mnemonicList.AddMnemonic(new Mnemonic(new Point(programAddress+1,0), string.Empty, "No output date and time"));
                    }

                    // Example: with 0x10 set the row is "Enabled"; with it clear, it is "Disabled"
                    // when 0x08 is clear and "-" when 0x08 is set.
                    if((IntegerValue & 0x10) == 0)
                    {
                        if ((IntegerValue & 0x08) == 0)
                        {
                            mnemonicList.AddMnemonic(new Mnemonic(new Point(programAddress+1,0), string.Empty, "Disabled"));
                        }
                        else
                        {
                            mnemonicList.AddMnemonic(new Mnemonic(new Point(programAddress+1,0), string.Empty, "-"));
                        }
                    }
                    else
                    {
                        mnemonicList.AddMnemonic(new Mnemonic(new Point(programAddress+1,0), string.Empty, "Enabled"));
                    }

                    //DATE SEPARATOR
                    byte dateSeparator = machineCode[++codeIndex];
                    bytesRead++;

                    // 0x2D, the ASCII hyphen, selects the dash form, 0 shows "-", and any other
                    // value selects the slash form.
                    if(dateSeparator == 0x00)
                    {
                        mnemonicList.AddMnemonic(new Mnemonic(new Point(programAddress+1,0), string.Empty, "-"));
                    }
                    else if(dateSeparator == 0x2D)
                    {
                        mnemonicList.AddMnemonic(new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Use '-' (YYYY-MM-DD)"));
                    }
                    else
                    {
                        mnemonicList.AddMnemonic(new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Use '/' (YYYY/MM/DD)"));
                    }

                    //SPACE
                    if((IntegerValue & 0x02) == 0)
                    {
                        // The space and quoting rows use the byte read before the date separator,
                        // not the separator itself. When their own bit is clear they show "-" or
                        // an explicit "Do not" text, depending on 0x10.
                        if((IntegerValue & 0x10) == 0)
                        {
                            mnemonicList.AddMnemonic(new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "-"));
                        }
                        else
                        {
                            mnemonicList.AddMnemonic(new Mnemonic(new Point(programAddress+1,0), string.Empty, "Do not add a space"));
                        }
                    }
                    else
                    {
                        mnemonicList.AddMnemonic(new Mnemonic(new Point(programAddress+1,0), string.Empty, "Add a space"));
                    }

                    //""
                    if((IntegerValue & 0x01) == 0x00)
                    {
                        if((IntegerValue & 0x10) == 0x00)
                        {
                            mnemonicList.AddMnemonic(new Mnemonic(new Point(programAddress+1,0), string.Empty, "-"));
                        }
                        else
                        {
                            mnemonicList.AddMnemonic(new Mnemonic(new Point(programAddress+1,0), string.Empty, "Do not enclose with \"\""));
                        }
                    }
                    else
                    {
                        mnemonicList.AddMnemonic(new Mnemonic(new Point(programAddress+1,0), string.Empty, "Enclose with \"\""));
                    }

                    // Two final bytes of the option block are passed over without being shown.
                    codeIndex += 2;
                    bytesRead += 2;
                }
                else
                {
                    // With extra options off, fourteen rows of fixed texts are added, one for each
                    // row the decoded Basic path produces and in the same order, and no bytes are
                    // consumed.
                    mnemonicList.AddMnemonic(new Mnemonic(new Point(programAddress+1,0), string.Empty, "Option"));
                    mnemonicList.AddMnemonic(new Mnemonic(new Point(programAddress+1,0), string.Empty, "Basic"));
                    mnemonicList.AddMnemonic(new Mnemonic(new Point(programAddress+1,0), string.Empty, "-"));
                    mnemonicList.AddMnemonic(new Mnemonic(new Point(programAddress+1,0), string.Empty, "Output"));
                    mnemonicList.AddMnemonic(new Mnemonic(new Point(programAddress+1,0), string.Empty, "Optional \"Time\""));
                    mnemonicList.AddMnemonic(new Mnemonic(new Point(programAddress+1,0), string.Empty, "Device address"));
                    mnemonicList.AddMnemonic(new Mnemonic(new Point(programAddress+1,0), string.Empty, "ASCII"));
                    mnemonicList.AddMnemonic(new Mnemonic(new Point(programAddress+1,0), string.Empty, "-"));
                    mnemonicList.AddMnemonic(new Mnemonic(new Point(programAddress+1,0), string.Empty, "Disabled"));
                    mnemonicList.AddMnemonic(new Mnemonic(new Point(programAddress+1,0), string.Empty, "Output date and time"));
                    mnemonicList.AddMnemonic(new Mnemonic(new Point(programAddress+1,0), string.Empty, "Disabled"));
                    mnemonicList.AddMnemonic(new Mnemonic(new Point(programAddress+1,0), string.Empty, "-"));
                    mnemonicList.AddMnemonic(new Mnemonic(new Point(programAddress+1,0), string.Empty, "-"));
                    mnemonicList.AddMnemonic(new Mnemonic(new Point(programAddress+1,0), string.Empty, "-"));
                }
            }
            // Line data.
            for(int j = 1; j <= option; j++)
            {
                // bytesRead counts 3 for the operand and 1 for the type byte whatever the
                // operand's length, so each entry adds 4. With IsFc6a, codeIndex moves by the
                // operand length instead of 3 and the row records that length plus one.
                opd1Len = 1; string Dt = plc.GetMnemonicOperand(machineCode, codeIndex, ref opd1Len, opd1Len);
                Dt = plc.SymbolTable.CheckAndAdd(Dt);
                mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, Dt);
                mnemonicList.AddMnemonic(mnemonic);

                if(plc.IsFc6a())
                {
                    codeIndex += opd1Len;
                    mnemonic.MachineCodeBytes = (short) (opd1Len + 1);
                }
                else
                {
                    codeIndex += 3;
                }

                bytesRead += 3;

                EnumOperandSettingDataType Data;

                // The type byte is mapped by SetOperandDatatype and stored on the operand row.
                Data = SetOperandDatatype(machineCode[codeIndex]);

                ((Mnemonic)mnemonic).OperandSettingDataType = Data;

                bytesRead++;
                codeIndex += 1;

                // The value byte is read at codeIndex without moving it and is not counted; the
                // next entry's operand read starts at this same position.
                Dt = machineCode[codeIndex].ToString();

                mnemonic = new Mnemonic(new Point(programAddress+1,0), string.Empty, Dt);
                mnemonicList.AddMnemonic(mnemonic);
            }

            if(plc.IsFc6a())
            {
                // With IsFc6a the last row, whichever it is, gains two bytes and the total is
                // padded to four. Example: 27 + 2 = 29, mod 1, so 3 more gives 32.
                mnemonicList.GetMnemonic(mnemonicList.GetMnemonicCount() - 1).MachineCodeBytes += 2;
                bytesRead += 2;

                int mod = bytesRead % 4;
                if(mod != 0)
                {
                    bytesRead += (4 - mod);
                    codeIndex += (4 - mod);
                }

                programAddress += bytesRead;
            }
            else
            {
                programAddress += bytesRead;
            }
        }

        // Sets the data type for the operand.
        private static EnumOperandSettingDataType SetOperandDatatype(int codeIndex)
        {
            XMLResourceManager XMLRM = XMLResourceManager.Default;

            // Maps a data-type code to a setting type: nine named EnumDataTypes codes have fixed
            // targets, any other code not above BINB (negatives included) is cast straight across,
            // and larger codes fall back to DECD. The parameter holds a type code, not a position.
            switch((EnumDataTypes)codeIndex)
            {
                case EnumDataTypes.X:
                    return EnumOperandSettingDataType.BIT_X;
                case EnumDataTypes.Y:
                    return EnumOperandSettingDataType.BIT_Y;
                case EnumDataTypes.R:
                    return EnumOperandSettingDataType.BIT_R;
                case EnumDataTypes.Long:
                    return EnumOperandSettingDataType.BIT_L;
                case EnumDataTypes.TD:
                    return EnumOperandSettingDataType.DEC_TD;
                case EnumDataTypes.CD:
                    return EnumOperandSettingDataType.DEC_CD;
                case EnumDataTypes.SD:
                    return EnumOperandSettingDataType.DEC_SD;
                case EnumDataTypes.S:
                    return EnumOperandSettingDataType.BIT_S;
                case EnumDataTypes.Z:
                    return EnumOperandSettingDataType.DEC_Z;
                default:
                    // The DLOG dialog's types DEC(W) ... BIN(B) come by their number (the FC6A encoder).
                    return codeIndex <= (int)EnumOperandSettingDataType.BINB ? (EnumOperandSettingDataType)codeIndex : EnumOperandSettingDataType.DECD;
            }
        }
    }
}
