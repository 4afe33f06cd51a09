/*
 * Turns the operand mnemonics of several multi-operand instructions into machine-code bytes: jog
 * control, yearly and weekly calendar timers, averaging, PID and absolute. Each public Process
 * method starts at the instruction's head mnemonic and walks forward through the operand mnemonics
 * in a fixed order. It writes bytes into each one with SetMachineCode and MachineCodeBytes and
 * keeps a running byte total. Each of them then adds two bytes to the last mnemonic it handles and
 * calls SetJumpSize with the head index, the operand count and the byte total. It returns that
 * count so the caller can step past the operands. The yearly timer hands its flag byte and
 * per-setting parameters to two private helpers, which advance a shared index by reference.
 */
namespace WindLDR.DataClasses.PLCs
{
    using System;

    using WindLDR.CommonInterfaces.LadderCompiler;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.ResourceManagement;

    public partial class FC6ABinaryCodeGenerator : BinaryCodeGeneratorBase
    {
        // JOG command
        public override int ProcessJOGControlInstructionOperand(IMnemonicList mnemonicList, int commandIndex, ushort operatorID)
        {
           // returnCount counts the operand mnemonics consumed, not counting the head. byteSize
           // collects the encoded size handed to SetJumpSize.
           int returnCount = 0, currentCommandIndex = commandIndex, byteSize = 0;

            IMnemonic mnemonic = mnemonicList.GetMnemonic(currentCommandIndex);
            string sOperand = mnemonic.Operand;
            currentCommandIndex++;

            sOperand = mnemonicList.GetMnemonic(currentCommandIndex).Operand;
            // The first operand's number goes into byte 4 of the head mnemonic, not into the
            // operand's own mnemonic. Convert.ToByte throws if the text is not a number from 0 to
            // 255.
            mnemonic.SetMachineCode(4, Convert.ToByte(sOperand));
            currentCommandIndex++;

            returnCount++;
            byteSize++;

            IMnemonic mnemonic2 = mnemonicList.GetMnemonic(currentCommandIndex);
            sOperand = mnemonic2.Operand;
            // After the prefix is removed, "Single" encodes as 4 and "Dual" as 8. Any other text,
            // including text without the prefix, encodes as 0.
            sOperand = sOperand.Replace("Reversible Control ", "");
            int iOperationMode = 0;
            switch (sOperand)
            {
                case "Single":
                    iOperationMode = 4;
                    break;

                case "Dual":
                    iOperationMode = 8;
                    break;

                default:
                    iOperationMode = 0;
                    break;
            }

            mnemonic2.SetMachineCode(0, Convert.ToByte(iOperationMode));
            currentCommandIndex++;

            returnCount++;
            byteSize += 3;

            IMnemonic mnemonic3 = mnemonicList.GetMnemonic(currentCommandIndex);
            sOperand = mnemonic3.Operand.Replace("Steady Pulse Frequency ", "");
            // BitConverter returns the four bytes in host order. When IsEndianUpperWord is false
            // the two 16-bit halves are swapped, so b0 b1 b2 b3 is stored as b2 b3 b0 b1. For
            // example, 100000 gives A0 86 01 00 on a little-endian host and is stored as 01 00 A0
            // 86.
            int i = Convert.ToInt32(sOperand);
            byte[] tmpArray = BitConverter.GetBytes(i);

            if (GlobalFunctions.IsEndianUpperWord)
            {
                mnemonic3.SetMachineCode(0, tmpArray[0]);
                mnemonic3.SetMachineCode(1, tmpArray[1]);
                mnemonic3.SetMachineCode(2, tmpArray[2]);
                mnemonic3.SetMachineCode(3, tmpArray[3]);
            }
            else
            {
                mnemonic3.SetMachineCode(0, tmpArray[2]);
                mnemonic3.SetMachineCode(1, tmpArray[3]);
                mnemonic3.SetMachineCode(2, tmpArray[0]);
                mnemonic3.SetMachineCode(3, tmpArray[1]);
            }

            currentCommandIndex++;

            returnCount++;
            byteSize += 4;

            IMnemonic mnemonic4 = mnemonicList.GetMnemonic(currentCommandIndex);
            sOperand = mnemonic4.Operand.Replace("Initial Pulse Frequency ", "");
            i = Convert.ToInt32(sOperand);
            // Uses the same four-byte layout and the same word swap as the steady frequency.
            tmpArray = BitConverter.GetBytes(i);

            if (GlobalFunctions.IsEndianUpperWord)
            {
                mnemonic4.SetMachineCode(0, tmpArray[0]);
                mnemonic4.SetMachineCode(1, tmpArray[1]);
                mnemonic4.SetMachineCode(2, tmpArray[2]);
                mnemonic4.SetMachineCode(3, tmpArray[3]);
            }
            else
            {
                mnemonic4.SetMachineCode(0, tmpArray[2]);
                mnemonic4.SetMachineCode(1, tmpArray[3]);
                mnemonic4.SetMachineCode(2, tmpArray[0]);
                mnemonic4.SetMachineCode(3, tmpArray[1]);
            }

            currentCommandIndex++;

            returnCount++;
            byteSize += 4;

            IMnemonic mnemonic5 = mnemonicList.GetMnemonic(currentCommandIndex);
            sOperand = mnemonic5.Operand.Replace("Acceleration time ", "");
            i = Convert.ToInt32(sOperand);
            tmpArray = BitConverter.GetBytes(i);

            // Only the first two host-order bytes of the 32-bit value are stored, so the operand
            // takes two bytes. The same holds for the deceleration time.
            for (int k = 0; k < 2; k++)
            {
                mnemonic5.SetMachineCode(k, tmpArray[k]);
            }

            currentCommandIndex++;

            returnCount++;
            byteSize += 2;

            IMnemonic mnemonic6 = mnemonicList.GetMnemonic(currentCommandIndex);
            sOperand = mnemonic6.Operand.Replace("Deceleration time ", "");
            i = Convert.ToInt32(sOperand);
            tmpArray = BitConverter.GetBytes(i);
            for (int k = 0; k < 2; k++)
            {
                mnemonic6.SetMachineCode(k, tmpArray[k]);
            }

            currentCommandIndex++;

            returnCount++;
            byteSize += 2;

            IMnemonic mnemonic7 = mnemonicList.GetMnemonic(currentCommandIndex);
            sOperand = mnemonic7.Operand.Replace("Control Direction ", "").Trim();
            int iControlDirection = 0;
            // "Reverse" encodes as 1. "-" and every other value encode as 0, stored as a two-byte
            // value.
            if (sOperand != "-")
            {
                if (sOperand == "Reverse")
                    iControlDirection = 1;
                else
                    iControlDirection = 0;
            }
            tmpArray = BitConverter.GetBytes(iControlDirection);
            for (int k = 0; k < 2; k++)
            {
                mnemonic7.SetMachineCode(k, tmpArray[k]);
            }

            currentCommandIndex++;

            returnCount++;
            byteSize += 2;

            byteSize += 2;
            // Four device address operands follow. Each is encoded as a bit operand, and the byte
            // count returned by GetOperandMacCode becomes that mnemonic's MachineCodeBytes and is
            // added to the total.
            for (int k = 0; k < 4; k++)
            {
                IMnemonic mnemonic8 = mnemonicList.GetMnemonic(currentCommandIndex);
                string sAddress = mnemonic8.Operand;
                int allocationCount = 0;
                byte[] macCode = new byte[MAX_DEVICEADD_SIZE];
                allocationCount = helper.GetOperandMacCode(ref macCode, EnumDataTypes.Bit, helper.Timcnt, GlobalFunctions.GetOperandType(sAddress), sAddress);

                mnemonicList.GetMnemonic(currentCommandIndex).MachineCodeBytes = (short)allocationCount;
                for (int ai = 0; ai < allocationCount; ai++)
                {
                    mnemonic8.SetMachineCode(ai, macCode[ai]);
                }

                byteSize += allocationCount;
                currentCommandIndex++;
                returnCount++;
            }

            // The loop leaves the index one past the fourth address, so the index steps back to
            // put the trailing two bytes on the last mnemonic actually consumed.
            currentCommandIndex--;
            mnemonicList.GetMnemonic(currentCommandIndex).MachineCodeBytes += 2;
            byteSize += 2;

            // The count reaches 11: seven settings plus four addresses. The size is 22 fixed bytes
            // (1+3+4+4+2+2+2+2, then +2) plus the address bytes.
            SetJumpSize(mnemonicList, commandIndex, returnCount, byteSize);
            return returnCount;
        }

        public override int ProcessYearlyInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            // Unlike the jog method, returnCount holds an absolute mnemonic index here, and the
            // count is taken by subtracting commandIndex at the end.
            int returnCount = commandIndex, byteSize = 0;

            returnCount++;
            byteSize += 2;

            for (int i = 0; i < 3; i++)
            {
                EnumDataTypes dataType = (i == 0) ? EnumDataTypes.Bit : EnumDataTypes.Float;

                // The first of the three allocation operands is encoded as a bit and the other two
                // as floats. When the helper reports zero bytes, the operand is stored as the two
                // bytes FF FF, and two bytes are added to the total.
                int allocationCount = helper.ProcessAllocationNumber(mnemonicList, returnCount, i, helper.Timcnt, (int)dataType);
                if (allocationCount == 0)
                {
                    IMnemonic allocMnemonic = mnemonicList.GetMnemonic(returnCount + i);
                    allocMnemonic.MachineCodeBytes = 2;
                    allocMnemonic.SetMachineCode(0, Convert.ToByte(0xFF));
                    allocMnemonic.SetMachineCode(1, Convert.ToByte(0xFF));

                    byteSize += 2;
                }
                else
                {
                    byteSize += allocationCount;
                }

            }

            returnCount += 3;

            IMnemonic mnemonic = mnemonicList.GetMnemonic(returnCount);

            string sParam = mnemonic.Operand;
            int RegistNo = Convert.ToInt32(sParam);

            // The number written here, from the operand after the three allocations, is stored as
            // a single byte.
            mnemonic.SetMachineCode(0, Convert.ToByte(mnemonic.Operand));

            returnCount++;
            byteSize++;

            // This helper consumes two mnemonics and always adds one byte.
            byteSize += this.ProcessDRandPulseYearlySetting(mnemonicList, ref returnCount);

            // Adds 10 bytes per setting. Afterwards returnCount points at the last mnemonic of the
            // last setting, or at the count mnemonic itself when there are no settings, so the
            // trailing two bytes land there.
            byteSize += this.ProcessParameterSetting(mnemonicList, ref returnCount);

            mnemonicList.GetMnemonic(returnCount).MachineCodeBytes += 2;
            byteSize += 2;
            SetJumpSize(mnemonicList, commandIndex, returnCount - commandIndex, byteSize);

            IMnemonic mnemonic14 = mnemonicList.GetMnemonic(commandIndex);
            byte head1 = mnemonic14.GetMachineCode(5);
            int iInstIdx = int.Parse(GlobalFunctions.GetNumberOfInstructionIndex(global::WindLDR.LadderCompiler.EnumRungConstants.COIL_TYPE_YEARLYTIMER));
            // The timer's instruction index is moved into the upper four bits of head byte 5 and
            // combined with the bits already there. For example, an index of 3 ORs in 0x30.
            iInstIdx = iInstIdx << 4;
            mnemonic14.SetMachineCode(5, (byte)(head1 | iInstIdx));

            return returnCount - commandIndex;
        }

        private int ProcessDRandPulseYearlySetting(IMnemonicList mnemonicList, ref int returnCount)
        {
            IMnemonic mnemonic = mnemonicList.GetMnemonic(returnCount);
            int iMode = 0;
            // The two Yes/No operands become one flag byte in the first mnemonic: bit 0 comes from
            // the first and bit 1 from the second. For example, No then Yes gives 2. The second
            // mnemonic emits no bytes.
            if (mnemonic.Operand.Contains("Yes"))
            {
                iMode = 1;
            }

            mnemonic.MachineCodeBytes = 1;
            returnCount += 1;

            IMnemonic mnemonic2 = mnemonicList.GetMnemonic(returnCount);
            if (mnemonic2.Operand.Contains("Yes"))
            {
                iMode |= 2;
            }

            mnemonic.SetMachineCode(0, Convert.ToByte(iMode));
            mnemonic2.MachineCodeBytes = 0;
            // Moves two mnemonics forward, so the caller's index now points at the setting-count
            // mnemonic.
            returnCount += 1;
            return 1;
        }

        private int ProcessParameterSetting(IMnemonicList mnemonicList, ref int returnCount)
        {
            IMnemonic mnemonic = mnemonicList.GetMnemonic(returnCount);
            mnemonic.MachineCodeBytes = 0;
            // Each setting reads nine mnemonics, or ten when its Dd operand contains "On
            // Duration". Only five of them carry two bytes each, which gives the 10 bytes per
            // setting in the return value. The index is pre-incremented before each read.
            int iSettingCount = Convert.ToInt32(mnemonic.Operand);
            for (int i = 1; i <= iSettingCount; i++)
            {
                int param = 0;

                IMnemonic mnemonic2 = mnemonicList.GetMnemonic(++returnCount);
                mnemonic2.MachineCodeBytes = 0;

                IMnemonic mnemonic23 = mnemonicList.GetMnemonic(++returnCount);
                mnemonic23.MachineCodeBytes = 2;
                // The flag byte collects bit 0 from this operand's Yes and bit 1 from Mm's Yes. It
                // takes bit 2 for DOW or bit 5 for EOM in Ww. Dd adds bit 4 for On Duration, bit 3
                // for DOW, or bits 3 and 4 for EOM. For example, Yes, No, DOW and EOM give 1|4|24
                // = 29.
                if (mnemonic23.Operand.Contains("Yes"))
                {
                    param = 1;
                }

                IMnemonic Mm = mnemonicList.GetMnemonic(++returnCount);
                Mm.MachineCodeBytes = 0;
                if (Mm.Operand.Contains("Yes"))
                {
                    param |= 2;
                }

                bool EOM = false;
                IMnemonic Ww = mnemonicList.GetMnemonic(++returnCount);
                Ww.MachineCodeBytes = 0;
                if (Ww.Operand.Contains("DOW"))
                {
                    param |= 4;
                }
                else if (Ww.Operand.Contains("EOM"))
                {
                    EOM = true;
                }

                IMnemonic Dd = mnemonicList.GetMnemonic(++returnCount);
                Dd.MachineCodeBytes = 0;
                bool bValue = false;

                if (Dd.Operand.Contains("On Duration"))
                {
                    bValue = true;
                    param |= 16;
                }
                else if (Dd.Operand.Contains("DOW"))
                {
                    param |= 8;
                }
                else if (Dd.Operand.Contains("EOM"))
                {
                    param |= (8 + 16);
                }

                if (EOM)
                {
                    param |= 32;
                }

                mnemonic23.SetMachineCode(0, Convert.ToByte(param));
                int iOnduration = 0;
                if (bValue)
                {
                    // The on-duration operand exists only in On Duration mode and emits no bytes
                    // of its own. Its value is stored later in the ST mnemonic.
                    IMnemonic mm2 = mnemonicList.GetMnemonic(++returnCount);
                    iOnduration = Convert.ToInt32(mm2.Operand);
                }

                IMnemonic HH = mnemonicList.GetMnemonic(++returnCount);
                HH.MachineCodeBytes = 2;

                // Convert.ToInt16 accepts only values from -32768 to 32767, and the bytes are
                // stored in BitConverter host order.
                byte[] OnFrq = BitConverter.GetBytes(Convert.ToInt16(HH.Operand.ToString()));
                HH.SetMachineCode(0, Convert.ToByte(OnFrq[0]));
                HH.SetMachineCode(1, Convert.ToByte(OnFrq[1]));


                IMnemonic Mm1 = mnemonicList.GetMnemonic(++returnCount);
                Mm1.MachineCodeBytes = 2;

                // With one token, only byte 1 is set. With two, byte 1 gets the first token and
                // byte 0 the second. With three, byte 0 is the week ordinal plus the weekday: "4
                // 2nd Tue" gives byte 1 = 4 and byte 0 = 16 + 2 = 18.
                string[] StackFrq = Mm1.Operand.ToString().Split(' ');
                int DoW = 0;
                if (StackFrq.Length >= 2)
                {
                    Mm1.SetMachineCode(1, Convert.ToByte(StackFrq[0]));
                    if (StackFrq.Length == 3)
                    {
                        DoW = this.DateOfWeekNumber(StackFrq[1].ToString());
                        DoW = DoW + this.DateOfWeekString(StackFrq[2].ToString());
                        Mm1.SetMachineCode(0, Convert.ToByte(DoW));
                    }
                    else
                    {
                        Mm1.SetMachineCode(0, Convert.ToByte(StackFrq[1]));
                    }
                }
                else
                {
                    Mm1.SetMachineCode(1, Convert.ToByte(StackFrq[0]));
                }

                IMnemonic SS = mnemonicList.GetMnemonic(++returnCount);
                SS.MachineCodeBytes = 2;

                byte[] offrq = BitConverter.GetBytes(Convert.ToInt16(SS.Operand.ToString()));
                SS.SetMachineCode(0, Convert.ToByte(offrq[0]));
                SS.SetMachineCode(1, Convert.ToByte(offrq[1]));

                IMnemonic ST = mnemonicList.GetMnemonic(++returnCount);
                ST.MachineCodeBytes = 2;

                string[] EndFrq = ST.Operand.ToString().Split(' ');
                // This has the same token layout as Mm1, except in On Duration mode. There the ST
                // text is ignored and byte 0 holds the on-duration, which must fit in 0 to 255.
                if (EndFrq.Length >= 2 && (!bValue))
                {
                    ST.SetMachineCode(1, Convert.ToByte(EndFrq[0]));
                    if (EndFrq.Length == 3)
                    {
                        DoW = this.DateOfWeekNumber(EndFrq[1].ToString());
                        DoW = DoW + this.DateOfWeekString(EndFrq[2].ToString());
                        ST.SetMachineCode(0, Convert.ToByte(DoW));
                    }
                    else
                    {
                        ST.SetMachineCode(0, Convert.ToByte(EndFrq[1]));
                    }
                }
                else if (!bValue)
                {
                    ST.SetMachineCode(1, Convert.ToByte(EndFrq[0]));
                }
                else
                {
                    ST.SetMachineCode(0, Convert.ToByte(iOnduration));
                }
            }

            return (10 * iSettingCount);
        }

        public int DateOfWeekString(string value)
        {
            // Sun through Sat map to 0 through 6. Any other text also gives 0, the same as Sun.
            int returnValue = 0;
            switch (value)
            {
                case "Sun":
                    returnValue = 0;
                    break;
                case "Mon":
                    returnValue = 1;
                    break;
                case "Tue":
                    returnValue = 2;
                    break;
                case "Wed":
                    returnValue = 3;
                    break;
                case "Thu":
                    returnValue = 4;
                    break;
                case "Fri":
                    returnValue = 5;
                    break;
                case "Sat":
                    returnValue = 6;
                    break;
            }

            return returnValue;
        }

        public int DateOfWeekNumber(string value)
        {
            // The ordinals map to multiples of 8, so they sit in bits 3 to 5 and leave bits 0 to 2
            // free for the weekday code that is added to them. Unknown text gives 0.
            int returnValue = 0;
            switch (value)
            {
                case "1st":
                    returnValue = 8;
                    break;
                case "2nd":
                    returnValue = 16;
                    break;
                case "3rd":
                    returnValue = 24;
                    break;
                case "4th":
                    returnValue = 32;
                    break;
                case "5th":
                    returnValue = 40;
                    break;
                case "Last":
                    returnValue = 48;
                    break;
            }

            return returnValue;
        }

        public override int ProcessAVRGTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            // Always consumes the five operand mnemonics after the head. The size starts at two
            // bytes.
            int returnCount = 5, byteSize = 2;

            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);

            // Bits 4 to 6 of head byte 5 are passed as the data type for every operand except the
            // third, which is passed 0.
            byte head1 = (byte)(mnemonic.GetMachineCode(5) & 0x70);
            string sOperand = string.Empty;
            
            sOperand = GlobalFunctions.GetNumberOfInstructionIndex((int)EnumInstructionJumpCode.AVRG);
            mnemonic.SetMachineCode(4, Convert.ToByte(sOperand));

            for (int i = 0; i < 5; i++)
            {
                if (i == 2)
                {
                    byteSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, i + 1, helper.Timcnt, 0);
                }
                else
                {
                    byteSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, i + 1, helper.Timcnt, head1);
                }
            }

            // The trailing two bytes go on the fifth operand, the last one consumed.
            mnemonicList.GetMnemonic(commandIndex + 5).MachineCodeBytes += 2;
            byteSize += 2;
            SetJumpSize(mnemonicList, commandIndex, returnCount, byteSize);

            return returnCount;
        }

        public override int ProcessWeeklyTimerInstructionOperand(IMnemonicList mnemonicList, int commandID)
        {
            int byteSize = 2, currentCommandID = commandID, checkCount = 1;
            _ = XMLResourceManager.Default;

            EnumDataTypes dataType = EnumDataTypes.Bit;
            for (int i = 1; i <= 3; i++)
            {
                dataType = (i == 1) ? EnumDataTypes.Bit : EnumDataTypes.Float;

                int allocationCount = helper.ProcessAllocationNumber(mnemonicList, currentCommandID, i, helper.Timcnt, (int)dataType);
                // When an allocation operand gets no bytes, its text is replaced with "-" and it
                // is stored as FF FF.
                if (allocationCount == 0)
                {
                    IMnemonic allocMnemonic = mnemonicList.GetMnemonic(currentCommandID + i);
                    allocMnemonic.MachineCodeBytes = 2;
                    allocMnemonic.Operand = "-";
                    allocMnemonic.SetMachineCode(0, Convert.ToByte(0xFF));
                    allocMnemonic.SetMachineCode(1, Convert.ToByte(0xFF));

                    byteSize += 2;
                }
                else
                {
                    byteSize += allocationCount;
                }

                checkCount++;
            }

            // The mnemonic at head+4 holds the number of day entries. It is written as one byte
            // here and parsed again below to drive the loop.
            currentCommandID += 0x04;

            IMnemonic mnemonic = mnemonicList.GetMnemonic(currentCommandID);

            mnemonic.SetMachineCode(0, Convert.ToByte(mnemonic.Operand));
            mnemonic.MachineCodeBytes = 1;

            byteSize += 1;
            checkCount += 1;
            currentCommandID++;

            IMnemonic mnemonic2 = mnemonicList.GetMnemonic(currentCommandID);

            checkCount += 1;
            int iOperValue = mnemonic2.Operand.Contains("Yes") ? 1 : 0;

            checkCount += 1;
            currentCommandID++;

            int iOperValue2 = 0;
            IMnemonic mnemonic3 = mnemonicList.GetMnemonic(currentCommandID);
            if (mnemonic3.Operand.Contains("Yes"))
            {
                iOperValue2 = 2;
            }

            // The two Yes/No operands become bit 0 and bit 1 of a single byte in mnemonic2, and
            // mnemonic3 emits no bytes.
            int iValue = (iOperValue + iOperValue2);
            mnemonic2.SetMachineCode(0, Convert.ToByte(iValue));
            mnemonic2.MachineCodeBytes = 1;
            mnemonic3.MachineCodeBytes = 0;

            byteSize += 1;
            currentCommandID++;

            int inoOfDays = Convert.ToInt32(mnemonic.Operand);
            // Each day entry adds six bytes: two for the day masks and two for each of the two
            // times.
            byteSize += (inoOfDays * 6);

            byte[] Day = { 1, 2, 4, 8, 16, 32, 64 };
            for (int i = 0; i < inoOfDays; i++)
            {
                // Each entry starts by skipping one mnemonic, so an entry spans five mnemonics.
                // The first entry's ON mnemonic is at head+8.
                currentCommandID += 1;

                byte daytime1 = 0, daytime2 = 0;

                IMnemonic mnemonic4 = mnemonicList.GetMnemonic(currentCommandID);

                string tmpString = "ON DoW: ";
                // Character position j after the prefix sets bit j of the mask when it is not '-'.
                // For example, "X-X----" gives 1 + 4 = 5. More than seven characters would index
                // past the Day table.
                char[] day = mnemonic4.Operand.ToString().Substring(tmpString.Length).ToCharArray();
                int jj;
                for (jj = 0; jj < day.Length; jj++)
                {
                    if (day[jj] != '-')
                        daytime1 += Day[jj];
                }

                // The ON mask is stored in byte 1 and the OFF mask in byte 0 of the same mnemonic,
                // so the OFF mnemonic emits no bytes.
                mnemonic4.SetMachineCode(1, daytime1);

                currentCommandID += 1;
                IMnemonic mnemonic5 = mnemonicList.GetMnemonic(currentCommandID);

                // The last four characters are parsed as an integer and its low two bytes are
                // stored. For example, text ending "0830" gives 830, stored as 3E 03 on a
                // little-endian host.
                byte[] tmpValue = BitConverter.GetBytes(Convert.ToInt32(mnemonic5.Operand.Substring(mnemonic5.Operand.Length - 4)));
                mnemonic5.SetMachineCode(0, tmpValue[0]);
                mnemonic5.SetMachineCode(1, tmpValue[1]);

                currentCommandID++;
                IMnemonic mnemonic6 = mnemonicList.GetMnemonic(currentCommandID);

                tmpString = "OFF DoW: ";
                day = mnemonic6.Operand.Substring(tmpString.Length).ToCharArray();

                for (int j = 0; j < day.Length; j++)
                {
                    if (day[j] != '-')
                        daytime2 += Day[j];
                }

                mnemonic4.SetMachineCode(0, daytime2);
                mnemonic6.MachineCodeBytes = 0;

                currentCommandID += 1;
                IMnemonic mnemonic7 = mnemonicList.GetMnemonic(currentCommandID);
                tmpValue = BitConverter.GetBytes(Convert.ToInt32(mnemonic7.Operand.Substring(mnemonic7.Operand.Length - 4)));
                mnemonic7.SetMachineCode(0, tmpValue[0]);
                mnemonic7.SetMachineCode(1, tmpValue[1]);
                mnemonic7.MachineCodeBytes = 2;
                currentCommandID += 1;
            }

            // With one day entry the loop ends at head+12, so the count is 11 and the trailing
            // bytes go on head+11. With zero entries the count is 6 and they go on head+6.
            int commandCount = currentCommandID - commandID - 1;
            mnemonicList.GetMnemonic(currentCommandID - 1).MachineCodeBytes += 2;
            byteSize += 2;
            SetJumpSize(mnemonicList, commandID, commandCount, byteSize);

            IMnemonic mnemonic24 = mnemonicList.GetMnemonic(commandID);
            byte head1 = mnemonic24.GetMachineCode(5);
            int iInstIdx = int.Parse(GlobalFunctions.GetNumberOfInstructionIndex(global::WindLDR.LadderCompiler.EnumRungConstants.COIL_TYPE_WEEKLYTIMER));
            iInstIdx = iInstIdx << 4;
            mnemonic24.SetMachineCode(5, (byte)(head1 | iInstIdx));

            return commandCount;
        }

        public override int ProcessPIDTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int returnCount = 5, byteSize = 2;

            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
            // Bit 7 of head byte 5 is set only when the operand text matches exactly.
            if (mnemonic.Operand.Equals("0-50000"))
            {
                byte head1 = mnemonic.GetMachineCode(5);
                mnemonic.SetMachineCode(5, (byte)(head1 | 0x80)); // 1:0-50000
            }
            
            byte pid_head1 = mnemonic.GetMachineCode(5);
            // When register data 0 is present, it is parsed as a byte and ORed into head byte 5 on
            // top of any bit 7 set above.
            string regdat = mnemonic.GetRegisterData(0);
            if (!regdat.Equals(string.Empty))
                mnemonic.SetMachineCode(5, (byte)(pid_head1 | Convert.ToByte(regdat)));

            for (int i = 0; i < 5; i++)
            {
                // All five operands at head+1 to head+5 are encoded with data type 0.
                byteSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, i + 1, helper.Timcnt, 0);
            }
            mnemonicList.GetMnemonic(commandIndex + 5).MachineCodeBytes += 2;
            byteSize += 2;
            SetJumpSize(mnemonicList, commandIndex, returnCount, byteSize);

            return returnCount;
        }

        public override int ProcessABSInstructionOperand(IMnemonicList mnemonicList, int commandIndex, ushort operatorID)
        {
            int byteSize = 4;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);

            /////////////////////////////////// change operand to reg_no ///////////////////////
            int iRegNo = Convert.ToInt16(mnemonic.Operand);
            // Byte 4 is raised by the register number minus one. For example, an existing 0x10
            // with operand "3" becomes 0x12. The result is cast to a byte, so it wraps past 255.
            mnemonic.SetMachineCode(4, (byte)(mnemonic.GetMachineCode(4) + (iRegNo - 1)));

            //////////////// following are allocation information //////////////////////////////
            for (int i = 0; i < 1; i++)
            {
                // The single operand at head+1 is encoded with data type 0x30.
                byteSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, i + 1, helper.Timcnt, 0x30);
            }

            // Process ON Jump size
            mnemonicList.GetMnemonic(commandIndex + 1).MachineCodeBytes += 2;

            // The size is four head bytes plus the operand's bytes plus these two. The count is
            // always 1.
            byteSize += 2;
            SetJumpSize(mnemonicList, commandIndex, 1, byteSize);
            return 1;
        }
    }
}
