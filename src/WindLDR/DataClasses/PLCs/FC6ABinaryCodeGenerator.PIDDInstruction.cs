/*
 * Turns a PIDD, MOVC, UMSTART or UMEND command and the operand mnemonics after it into
 * machine-code bytes for the FC6A generator. Each Process method walks the mnemonic list forward
 * from the command's index. It parses labelled operand text and writes bytes into each mnemonic
 * with SetMachineCode or StoreArrayIntoMnemonic. Mnemonics that only feed flag bits get
 * MachineCodeBytes set to 0. PIDD and MOVC keep a running byte total, append two dummy bytes to
 * the last mnemonic they consumed, pass the total to SetJumpSize, and return that mnemonic's
 * offset from the command. UMSTART does the same with its own jump size; UMEND only fills its
 * header. The helper object encodes device allocations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using System.Globalization;

namespace WindLDR.DataClasses.PLCs
{
    public partial class FC6ABinaryCodeGenerator : BinaryCodeGeneratorBase
    {
        /// <summary>
        /// Consumes a fixed sequence of operand mnemonics in a set order, each found by its
        /// position after commandIndex rather than by its label. Inserting, removing or reordering
        /// an operand in the list shifts every later field. The return value is the offset of the
        /// last mnemonic consumed, relative to commandIndex.
        /// </summary>
        public override int ProcessFC6APIDDInstruction(IMnemonicList mnemonicList, int commandIndex)
        {
            // Running byte total that is finally passed to SetJumpSize. It starts at 4 and grows
            // by the byte count of every block written below.
            int processCommandBytes = 4;
            int index = 0;
            string temp = string.Empty;
            IMnemonic mnemonic = null;

            // The PIDD command mnemonic itself; its operand is the loop number, which must parse
            // as a byte (0 to 255), or Convert.ToByte throws.
            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            string strPIDSetting = mnemonic.Operand;
            /////Store PID Control Loop Number
            mnemonic.SetMachineCode(4, System.Convert.ToByte(strPIDSetting));
            /////Store Control Loop number of Master PID which is comming from Master
            mnemonic.SetMachineCode(5, 255);
            /////Skip next PLC Settings which is not required for PIDD as per suggestion 
            index += 43;

            // After the ++ above, index is 1, so adding 43 peeks at commandIndex + 44, the "Master
            // PIDD" operand, without consuming it. An empty value leaves byte 5 at 255; otherwise
            // the number replaces it.
            strPIDSetting = mnemonicList.GetMnemonic(commandIndex + index).Operand.Replace("Master PIDD", string.Empty).Trim();
            if (string.IsNullOrEmpty(strPIDSetting))
            {
                mnemonic.SetMachineCode(5, 255);
            }
            else
            {
                mnemonic.SetMachineCode(5, System.Convert.ToByte(strPIDSetting));
            }

            // Restores index to 1 so processing resumes with the mnemonic right after the command.
            index -= 43;
            /////Process Input Operand
            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            // The input operand always produces 8 bytes: a type/module header in bytes 0 to 3 and
            // a register number or zeros in bytes 4 to 7.
            mnemonic.MachineCodeBytes = 8;
            string tempOperand = mnemonic.Operand.Replace("Input", string.Empty).Trim();
            if (tempOperand.Contains("Data Register"))
            {
                // Strips both labels and the "D" prefix to leave the register number; for "Data
                // Register D100" this yields 100.
                int allocationAdd = int.Parse(tempOperand.Replace("Data Register", string.Empty).Trim().Replace("D", string.Empty).Trim());
                // 0x80 in byte 0 marks a data-register input, in contrast to the 0 written for a
                // module input below.
                mnemonic.SetMachineCode(0, 0x80);
                mnemonic.SetMachineCode(1, 0);
                mnemonic.SetMachineCode(2, 0);
                mnemonic.SetMachineCode(3, 0);
                // BitConverter uses the machine's byte order, little-endian on usual hardware, so
                // D100 is stored in bytes 4 to 7 as 64 00 00 00.
                byte[] arr = BitConverter.GetBytes(allocationAdd);
                for (int i = 4; i < mnemonic.MachineCodeBytes; i++)
                {
                    mnemonic.SetMachineCode(i, arr[i - 4]);
                }
            }
            else
            {
                // The last character of the operand text is taken as the module type and must be a
                // single digit for Convert.ToByte below.
                string strModuleType = tempOperand.Trim().Substring(tempOperand.Length - 1, 1);
                mnemonic.SetMachineCode(0, 0);
                mnemonic.SetMachineCode(1, System.Convert.ToByte(strModuleType));
                // A CPU/HMI input carries no node or expansion number, so bytes 2 and 3 are zero.
                if (tempOperand.Contains("CPU/HMI"))
                {
                    mnemonic.SetMachineCode(2, 0);
                    mnemonic.SetMachineCode(3, 0);
                }
                else
                {
                    /////Get Node Operand
                    int nodeStartIndex = tempOperand.IndexOf("Node ") + "Node ".Length;
                    // Reads the two characters after "Node " and trims them, so "Node 3 ..." gives
                    // "3" and "Node 12" gives "12". Only one- or two-digit numbers fit this read.
                    string node = tempOperand.Substring(nodeStartIndex, 2).Trim();

                    int expStartIndex = tempOperand.IndexOf("Expansion Module ") + "Expansion Module ".Length;
                    // Same two-character read for the expansion module number, which goes into
                    // byte 3.
                    string exp = tempOperand.Substring(expStartIndex, 2).Trim();

                    mnemonic.SetMachineCode(2, System.Convert.ToByte(node));
                    mnemonic.SetMachineCode(3, System.Convert.ToByte(exp));
                }
                mnemonic.SetMachineCode(4, 0);
                mnemonic.SetMachineCode(5, 0);
                mnemonic.SetMachineCode(6, 0);
                mnemonic.SetMachineCode(7, 0);
            }

            // Accounts for the 8 input bytes; the total is now 12.
            processCommandBytes += 8;

            /////Process Outputs Method, Analog Value, Digital Value
            byte chOutputMethod = 0;  //0--Immediate Refresh,1--Data Register
            // Collects the digital-enabled bit (0x20), kept apart so it can be merged
            // independently of the analog bits.
            byte chOutputEnabled = 0; //0--Disable, 1--Enable
            bool blOutputAnalog = false;
            bool blOutputDigital = false;
            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            // The method, analog and digital mnemonics only feed these flags and emit no bytes
            // themselves.
            mnemonic.MachineCodeBytes = 0;
            string strOutputMethod = mnemonic.Operand.Replace("Output - Method", string.Empty).Trim();
            // Compared case-sensitively against the exact text "Data register"; any other value
            // leaves the method bit clear, meaning immediate refresh.
            if (strOutputMethod == "Data register")
            {
                chOutputMethod |= 0x80;
            }

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            mnemonic.MachineCodeBytes = 0;
            string strOutputAnalog = mnemonic.Operand.Replace("Output - Analog Value", string.Empty).Trim();
            if (strOutputAnalog == "Enabled")
            {
                chOutputMethod |= 0x40;
                blOutputAnalog = true;
            }

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            mnemonic.MachineCodeBytes = 0;
            string strOutputDigital = mnemonic.Operand.Replace("Output - Digital Value", string.Empty).Trim();
            if (strOutputDigital == "Enabled")
            {
                chOutputEnabled |= 0x20;
                blOutputDigital = true;
            }

            // Merges the flags into one header byte. The method bits count only when analog output
            // is enabled. Data register with analog and digital enabled gives 0x80 | 0x40 | 0x20 =
            // 0xE0. With analog disabled, the 0x80 method bit is dropped, so digital alone gives
            // 0x20.
            byte arryOutput = 0;
            if (true == blOutputAnalog)
            {
                arryOutput |= chOutputMethod;
            }

            if (true == blOutputDigital)
            {
                arryOutput |= chOutputEnabled;
            }

            /////Process Outupt
            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            // The output operand is 8 bytes like the input, with the merged flag byte in byte 0
            // and bytes 4 to 7 left zero.
            mnemonic.MachineCodeBytes = 8;
            if (blOutputAnalog)
            {
                string strOutput = mnemonic.Operand.Replace("Output", string.Empty).Trim();
                // Uses the method text read earlier, not this operand, to decide the layout; the
                // data-register layout leaves bytes 1 to 3 zero.
                if (strOutputMethod == "Data register")
                {
                    mnemonic.SetMachineCode(0, arryOutput);
                    mnemonic.SetMachineCode(1, 0);
                    mnemonic.SetMachineCode(2, 0);
                    mnemonic.SetMachineCode(3, 0);
                }
                else
                {
                    // Immediate-refresh output reuses the input's module layout: module type digit
                    // in byte 1, then CPU/HMI zeros or node and expansion numbers.
                    string strModuleType = strOutput.Trim().Substring(strOutput.Length - 1, 1);
                    mnemonic.SetMachineCode(0, arryOutput);
                    mnemonic.SetMachineCode(1, System.Convert.ToByte(strModuleType));
                    if (strOutput.Contains("CPU/HMI"))
                    {
                        mnemonic.SetMachineCode(2, 0);
                        mnemonic.SetMachineCode(3, 0);
                    }
                    else
                    {
                        /////Get Node Operand
                        int nodeStartIndex = strOutput.IndexOf("Node ") + "Node ".Length;
                        string node = strOutput.Substring(nodeStartIndex, 2).Trim();

                        int expStartIndex = strOutput.IndexOf("Expansion Module ") + "Expansion Module ".Length;
                        string exp = strOutput.Substring(expStartIndex, 2).Trim();

                        mnemonic.SetMachineCode(2, System.Convert.ToByte(node));
                        mnemonic.SetMachineCode(3, System.Convert.ToByte(exp));
                    }
                }
            }
            else
            {
                // With analog output disabled, only the flag byte is kept, which is either the
                // digital bit 0x20 or 0.
                mnemonic.SetMachineCode(0, arryOutput);
                mnemonic.SetMachineCode(1, 0);
                mnemonic.SetMachineCode(2, 0);
                mnemonic.SetMachineCode(3, 0);
            }
            mnemonic.SetMachineCode(4, 0);
            mnemonic.SetMachineCode(5, 0);
            mnemonic.SetMachineCode(6, 0);
            mnemonic.SetMachineCode(7, 0);

            // Adds the output operand's 8 bytes.
            processCommandBytes += mnemonic.MachineCodeBytes;

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            // Each labelled numeric setting from here on has its label stripped, is parsed as a
            // float in the current culture and is stored as its 4-byte float image. An unparsable
            // value makes float.Parse throw.
            temp = mnemonic.Operand.Replace("Output - Max value of MV", string.Empty).Trim();
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, BitConverter.GetBytes(float.Parse(temp, NumberStyles.Float, NumberFormatInfo.CurrentInfo)));

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            temp = mnemonic.Operand.Replace("Output - Min value of MV", string.Empty).Trim();
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, BitConverter.GetBytes(float.Parse(temp, NumberStyles.Float, NumberFormatInfo.CurrentInfo)));

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            // Writes a 24-byte block of zeros into the layout at this position; it carries no data
            // from its operand.
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, new byte[24]);
            #region Skip Out bytes for calling subrutine
            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            // The zero blocks in this region keep the following fields at their fixed positions.
            // Each consumes one mnemonic regardless of its operand.
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, new byte[4]);

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            temp = mnemonic.Operand.Replace("Set Point", string.Empty).Trim();
            // The Set Point is written as a float, like the other settings.
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, BitConverter.GetBytes(float.Parse(temp, NumberStyles.Float, NumberFormatInfo.CurrentInfo)));

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, new byte[4]);

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            temp = mnemonic.Operand.Replace("Kp (Gain)", string.Empty).Trim();
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, BitConverter.GetBytes(float.Parse(temp, NumberStyles.Float, NumberFormatInfo.CurrentInfo)));

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            temp = mnemonic.Operand.Replace("Ki (Integral)", string.Empty).Trim();
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, BitConverter.GetBytes(float.Parse(temp, NumberStyles.Float, NumberFormatInfo.CurrentInfo)));

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            temp = mnemonic.Operand.Replace("Kd (Derivative)", string.Empty).Trim();
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, BitConverter.GetBytes(float.Parse(temp, NumberStyles.Float, NumberFormatInfo.CurrentInfo)));

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            // Five 4-byte zero blocks in a row: 20 bytes that consume five mnemonics.
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, new byte[4]);

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, new byte[4]);

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, new byte[4]);

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, new byte[4]);

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, new byte[4]);
            #endregion
            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            temp = mnemonic.Operand.Replace("PV Lower Range Value", string.Empty).Trim();
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, BitConverter.GetBytes(float.Parse(temp, NumberStyles.Float, NumberFormatInfo.CurrentInfo)));

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            temp = mnemonic.Operand.Replace("PV Upper Range Value", string.Empty).Trim();
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, BitConverter.GetBytes(float.Parse(temp, NumberStyles.Float, NumberFormatInfo.CurrentInfo)));

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            temp = mnemonic.Operand.Replace("SP Low Limit", string.Empty).Trim();
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, BitConverter.GetBytes(float.Parse(temp, NumberStyles.Float, NumberFormatInfo.CurrentInfo)));

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            temp = mnemonic.Operand.Replace("SP High Limit", string.Empty).Trim();
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, BitConverter.GetBytes(float.Parse(temp, NumberStyles.Float, NumberFormatInfo.CurrentInfo)));

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            temp = mnemonic.Operand.Replace("Output MV Low Limit", string.Empty).Trim();
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, BitConverter.GetBytes(float.Parse(temp, NumberStyles.Float, NumberFormatInfo.CurrentInfo)));

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            temp = mnemonic.Operand.Replace("Output MV High Limit", string.Empty).Trim();
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, BitConverter.GetBytes(float.Parse(temp, NumberStyles.Float, NumberFormatInfo.CurrentInfo)));

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            // Error Status is read and stored as a float, in the same way as the numeric settings.
            temp = mnemonic.Operand.Replace("Error Status", string.Empty).Trim();
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, BitConverter.GetBytes(float.Parse(temp, NumberStyles.Float, NumberFormatInfo.CurrentInfo)));

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            // A 16-byte zero block between the error status and the SP range values.
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, new byte[16]);

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            temp = mnemonic.Operand.Replace("SP LRV (Lower Range Value)", string.Empty).Trim();
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, BitConverter.GetBytes(float.Parse(temp, NumberStyles.Float, NumberFormatInfo.CurrentInfo)));

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            temp = mnemonic.Operand.Replace("SP URV (Upper Range Value)", string.Empty).Trim();
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, BitConverter.GetBytes(float.Parse(temp, NumberStyles.Float, NumberFormatInfo.CurrentInfo)));

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            temp = mnemonic.Operand.Replace("Output MV while PID Inhibited", string.Empty).Trim();
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, BitConverter.GetBytes(float.Parse(temp, NumberStyles.Float, NumberFormatInfo.CurrentInfo)));

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            temp = mnemonic.Operand.Replace("Offset", string.Empty).Trim();
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, BitConverter.GetBytes(float.Parse(temp, NumberStyles.Float, NumberFormatInfo.CurrentInfo)));

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            temp = mnemonic.Operand.Replace("Dead band", string.Empty).Trim();
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, BitConverter.GetBytes(float.Parse(temp, NumberStyles.Float, NumberFormatInfo.CurrentInfo)));

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            temp = mnemonic.Operand.Replace("ST Update Cycle", string.Empty).Trim();
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, BitConverter.GetBytes(float.Parse(temp, NumberStyles.Float, NumberFormatInfo.CurrentInfo)));

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            temp = mnemonic.Operand.Replace("Kp Low Limit", string.Empty).Trim();
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, BitConverter.GetBytes(float.Parse(temp, NumberStyles.Float, NumberFormatInfo.CurrentInfo)));

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            temp = mnemonic.Operand.Replace("Kp High Limit", string.Empty).Trim();
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, BitConverter.GetBytes(float.Parse(temp, NumberStyles.Float, NumberFormatInfo.CurrentInfo)));

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            temp = mnemonic.Operand.Replace("Ki Low Limit", string.Empty).Trim();
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, BitConverter.GetBytes(float.Parse(temp, NumberStyles.Float, NumberFormatInfo.CurrentInfo)));

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            temp = mnemonic.Operand.Replace("Ki High Limit", string.Empty).Trim();
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, BitConverter.GetBytes(float.Parse(temp, NumberStyles.Float, NumberFormatInfo.CurrentInfo)));

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            temp = mnemonic.Operand.Replace("Control Period", string.Empty).Trim();
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, BitConverter.GetBytes(float.Parse(temp, NumberStyles.Float, NumberFormatInfo.CurrentInfo)));

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            temp = mnemonic.Operand.Replace("Output MV (Analog value)", string.Empty).Trim();
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, BitConverter.GetBytes(float.Parse(temp, NumberStyles.Float, NumberFormatInfo.CurrentInfo)));

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            temp = mnemonic.Operand.Replace("ST Cycle", string.Empty).Trim();
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, BitConverter.GetBytes(float.Parse(temp, NumberStyles.Float, NumberFormatInfo.CurrentInfo)));

            #region Skip Out bytes for calling subrutine
            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            // A 60-byte zero block that ends the float parameter area before the flag words.
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, new byte[60]);

            #endregion

            // The first 16-bit flag word, built from the settings below and written as two bytes
            // into the self-tuning permission mnemonic.
            UInt16 controlSettings = 0;

            /////Control Action
            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            // Each setting mnemonic in this group is cleared to emit no bytes; only its value
            // feeds controlSettings.
            mnemonic.MachineCodeBytes = 0;
            temp = mnemonic.Operand.Replace("Control Action", string.Empty).Trim();
            // "Direct" sets bit 0; any other action leaves it clear.
            if (temp == "Direct")
            {
                controlSettings |= 0x0001;
            }

            /////Control Mode
            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            mnemonic.MachineCodeBytes = 0;
            temp = mnemonic.Operand.Replace("Control Mode", string.Empty).Trim();
            // Exactly one of the two mode bits is set: 0x0008 for "Cascade", 0x0004 for anything
            // else.
            if (temp == "Cascade")
            {
                controlSettings |= 0x0008;
            }
            else
            {
                controlSettings |= 0x0004;
            }

            /////Control Range
            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            // Control Range is consumed so the positions stay aligned, but its value is not read.
            mnemonic.MachineCodeBytes = 0;

            /////PV Tracking
            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            mnemonic.MachineCodeBytes = 0;
            temp = mnemonic.Operand.Replace("PV Tracking", string.Empty).Trim();
            if (temp == "Enabled")
            {
                controlSettings |= 0x0080;
            }

            /////Kp Dependent
            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            mnemonic.MachineCodeBytes = 0;
            temp = mnemonic.Operand.Replace("Kp Dependent", string.Empty).Trim();
            if (temp == "Independent")
            {
                controlSettings |= 0x0100;
            }

            /////Derivative
            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            mnemonic.MachineCodeBytes = 0;
            temp = mnemonic.Operand.Replace("Derivative", string.Empty).Trim();
            if (temp == "Disabled")
            {
                controlSettings |= 0x0200;
            }

            /////Derivative Decay
            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            mnemonic.MachineCodeBytes = 0;
            temp = mnemonic.Operand.Replace("Derivative Decay", string.Empty).Trim();
            if (temp == "Disabled")
            {
                controlSettings |= 0x0400;
            }

            /////Output Tracking
            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            // Output Tracking is consumed for alignment only, like Control Range.
            mnemonic.MachineCodeBytes = 0;

            /////Self tuning Run permission
            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            // This mnemonic is not cleared, because it receives the finished flag word. For Direct
            // action, non-cascade mode and PV tracking enabled, the word is 0x0001 | 0x0004 |
            // 0x0080 = 0x0085, stored as 85 00.
            temp = mnemonic.Operand.Replace("Self tuning Run permission", string.Empty).Trim();
            if (temp == "Enabled")
            {
                controlSettings |= 0x8000;
            }

            ///// Allocate control settings of PIDD
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, BitConverter.GetBytes(controlSettings));
            // Reset so the same variable can build the second flag word, the status bits.
            controlSettings = 0;

            /////Self tuning Gain change
            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            mnemonic.MachineCodeBytes = 0;
            temp = mnemonic.Operand.Replace("Self tuning Gain change", string.Empty).Trim();
            // "Change" sets bit 0 and "Running" below sets bit 1; other text leaves them clear.
            if (temp == "Change")
            {
                controlSettings |= 0x0001;
            }

            /////Self tuning Running
            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            mnemonic.MachineCodeBytes = 0;
            temp = mnemonic.Operand.Replace("Self tuning Running", string.Empty).Trim();
            if (temp == "Running")
            {
                controlSettings |= 0x0002;
            }

            ///// Allocate status addresses of PIDD
            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            // The status word goes into the mnemonic after the two status settings, not into
            // either of them.
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, BitConverter.GetBytes(controlSettings));

            // Three allocation operands in a row, each encoded by the helper, which adds its byte
            // count and advances index by one per pass.
            for (int i = 0; i < 3; i++)
            {
                processCommandBytes += helper.ProcessAllocationNumber(mnemonicList, commandIndex, index++, helper.Timcnt, 0);
            }

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index);
            // The fourth allocation is optional; an empty operand is written as 0xFFFF. Both
            // branches advance index exactly once, so later offsets do not depend on which branch
            // runs.
            if (string.IsNullOrEmpty(mnemonic.Operand))
            {
                processCommandBytes += StoreArrayIntoMnemonic(mnemonic, new byte[2] { 0xff, 0xff });
                index++;
            }
            else
            {
                processCommandBytes += helper.ProcessAllocationNumber(mnemonicList, commandIndex, index++, helper.Timcnt, 0);
            }

            // index - 1 is the last mnemonic consumed. The dummy bytes go after its data, and the
            // 2 added here count them in the jump size.
            mnemonic = mnemonicList.GetMnemonic(commandIndex + index - 1);
            AppendDummyData(mnemonic);
            processCommandBytes += 2;
            SetJumpSize(mnemonicList, commandIndex, index - 1, processCommandBytes);
            return index - 1;
        }
		
		/// <summary>
		/// Encodes a MOVC text constant: an encoding code, a size, one allocation, then the text
		/// lines. Unlike PIDD, the byte total starts at 0. The return value is the offset of the
		/// last mnemonic consumed.
		/// </summary>
		public override int ProcessMOVCInstruction(IMnemonicList mnemonicList, int commandIndex)
        {
            int processCommandBytes = 0;
            int index = 0;
            IMnemonic mnemonic = null;

            // The command mnemonic itself is skipped; no bytes are written to it here.
            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);

            // The same text is both mapped to a numeric code and later passed to
            // Encoding.GetEncoding, so it must be a name that method recognises.
            string data = mnemonic.Operand.Trim();
            short FC6AEncoding = 0;    // default Unicode
            switch (data)
            {
                case "ASCII": FC6AEncoding = 1; break;
                case "utf-8": FC6AEncoding = 2; break;
                case "iso-2022-jp": FC6AEncoding = 3; break;
                case "shift-jis": FC6AEncoding = 4; break;
                case "gb2312": FC6AEncoding = 5; break;
                case "iso-8859-1": FC6AEncoding = 6; break;
                // Any unlisted name, including a Unicode choice, becomes code 0; the text is still
                // encoded with whatever encoding GetEncoding returns for that name.
                default: FC6AEncoding = 0x0; break;
            }
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, BitConverter.GetBytes(FC6AEncoding));

            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            // The operand must parse as a 16-bit integer or Convert.ToInt16 throws. It is stored
            // as 2 bytes as given; it is not derived from the text lengths below.
            short nCharBytesSize = Convert.ToInt16(mnemonic.Operand.Trim());
            processCommandBytes += StoreArrayIntoMnemonic(mnemonic, BitConverter.GetBytes(nCharBytesSize));

            processCommandBytes += helper.ProcessAllocationNumber(mnemonicList, commandIndex, index++, helper.Timcnt, 0);

            // This mnemonic holds the line count and emits no bytes of its own. If the count is 0,
            // the loop does nothing, and this mnemonic becomes the one that gets the dummy data.
            mnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
            Encoding encoding = Encoding.GetEncoding(data);
            int characterByteSize = 0;
            // The count operand is parsed again on each pass. Each pass consumes one more
            // mnemonic, the next text line.
            for (int nNumLines = 0; nNumLines < int.Parse(mnemonic.Operand); nNumLines++)
            {
                IMnemonic strInputMnemonic = mnemonicList.GetMnemonic(commandIndex + index++);
                // Encodes the line with the chosen encoding; this byte length is the one used in
                // the padding arithmetic.
                byte[] arr = encoding.GetBytes(strInputMnemonic.Operand); //Encode user text
                // No CRLF append for last operand.
                if (0 < int.Parse(mnemonic.Operand) && nNumLines < int.Parse(mnemonic.Operand) - 1)
                {
                    // The original array is evaluated first as the copy source, then arr is
                    // replaced with one 2 bytes longer to hold CR LF. Every line except the last
                    // gets this line break.
                    arr.CopyTo(arr = new byte[arr.Length + 2], 0);
                    arr[arr.Length - 2] = 0x0D;
                    arr[arr.Length - 1] = 0x0A;
                }
                // Only the last line gets a terminator, sized so the total text length comes out
                // even.
                if (nNumLines >= int.Parse(mnemonic.Operand) - 1)
                {
                    // If the bytes so far plus this line are even, two zero bytes keep the total
                    // even; if odd, one zero makes it even. For lines "AB" and "C": "AB" plus CR
                    // LF is 4 bytes, and "C" makes 5, which is odd, so one zero gives 6 in all.
                    if (((characterByteSize + arr.Length) % 2 == 0 )&& nNumLines >= int.Parse(mnemonic.Operand) - 1)
                    {
                        arr.CopyTo(arr = new byte[arr.Length + 2], 0);
                        arr[arr.Length - 2] = 0x00;
                        arr[arr.Length - 1] = 0x00;
                    }
                    else
                    {
                        arr.CopyTo(arr = new byte[arr.Length + 1], 0);
                        arr[arr.Length - 1] = 0x00;
                    }

                }

                    // Each line's bytes, including any CR LF or terminator, go into that line's
                    // own mnemonic.
                    processCommandBytes += StoreArrayIntoMnemonic(strInputMnemonic, arr); //Store byte array into binary code dcode buffer
                // Cumulative text length, needed only for the even/odd check on the last line.
                characterByteSize = characterByteSize + arr.Length;
            }

            /////Store Dummy data at end.
            mnemonic = mnemonicList.GetMnemonic(commandIndex + index - 1);
            // Same ending as PIDD: dummy bytes on the last consumed mnemonic, 2 more counted, then
            // the jump size is set.
            AppendDummyData(mnemonic);
            processCommandBytes += 2;
            SetJumpSize(mnemonicList, commandIndex, index - 1, processCommandBytes);
            return index - 1;
        }

       /////Process Macro operand
        protected override int GetMacroInstructionsCodeStartOffset()
        {
            return 8;
		}
        /// <summary>
        /// Encodes the header of a UMSTART or UMEND command. UMSTART also encodes each operand
        /// mnemonic that follows it and returns how many there are. UMEND returns 0, as does any
        /// other command.
        /// </summary>
        public override int ProcessUMSTARTorUMENDInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ushort operationID)
        {
            int processCommandBytes = 0;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(ithCommand);
            if (mnemonic.MnemonicCommand == "UMSTART")
            {
                // The operand holds two space-separated allocations, the relay first and the busy
                // relay second; fewer than two parts makes temp[1] throw.
                string[] temp = mnemonicList.GetMnemonic(ithCommand).Operand.Split(' ');
                ushort startRelay = (ushort)GlobalFunctions.GetAllocationNumberValue(temp[0]);
                // The relay number is written low byte first into bytes 4 and 5, and the busy
                // relay into bytes 6 and 7.
                mnemonicList.GetMnemonic(ithCommand).SetMachineCode(4, GlobalFunctions.LOWBYTE(startRelay));
                mnemonicList.GetMnemonic(ithCommand).SetMachineCode(5, GlobalFunctions.HIBYTE(startRelay));

                ushort startRelayBusy = (ushort)GlobalFunctions.GetAllocationNumberValue(temp[1]);
                mnemonicList.GetMnemonic(ithCommand).SetMachineCode(6, GlobalFunctions.LOWBYTE(startRelayBusy));
                mnemonicList.GetMnemonic(ithCommand).SetMachineCode(7, GlobalFunctions.HIBYTE(startRelayBusy));

                // processCommandBytes now serves as the offset from the command to its first
                // operand mnemonic, which is 1.
                processCommandBytes++;


                // Operands are the mnemonics directly after the command with an empty
                // MnemonicCommand. Counting stops at the first named command, or after 100.
                int noOfOperandsExist = 0;
                /////Count number of operands
                for (int i = 1; i <= 100; i++)
                {
                    if (mnemonicList.GetMnemonic(ithCommand + i).MnemonicCommand != string.Empty)
                        break;
                    noOfOperandsExist++;
                }
                // The count fits in byte 8 only up to 255, which the limit of 100 assures. Byte 9
                // is zero, and the header totals 10 bytes.
                mnemonicList.GetMnemonic(ithCommand).SetMachineCode(8, (byte)noOfOperandsExist);
                mnemonicList.GetMnemonic(ithCommand).SetMachineCode(9, 0);
                mnemonicList.GetMnemonic(ithCommand).MachineCodeBytes = 10;

                int totalSubRoutineBytes = 0;
                for (int j = 0; j < noOfOperandsExist; j++)
                {
                    // Operand j lies at ithCommand + 1 + j.
                    IMnemonic allocationMenm = mnemonicList.GetMnemonic(ithCommand + processCommandBytes + j);
                    string allocation = allocationMenm.Operand;
                    byte[] byteValues = new byte[BinaryCodeGeneratorBase.MAX_DEVICEADD_SIZE];
                    EnumDataTypes dataType = EnumDataTypes.NoDataType;
                    // Maps the operand's display format to a data type for encoding. Unlisted
                    // formats stay NoDataType.
                    switch (allocationMenm.OperandSettingDataType)
                    {
                        case EnumOperandSettingDataType.DECW: dataType = EnumDataTypes.Word; break;
                        case EnumOperandSettingDataType.DECD: dataType = EnumDataTypes.Double; break;
                        case EnumOperandSettingDataType.DECI: dataType = EnumDataTypes.Integer; break;
                        case EnumOperandSettingDataType.DECL: dataType = EnumDataTypes.Long; break;
                        case EnumOperandSettingDataType.FLOAT: dataType = EnumDataTypes.Float; break;
                        default: break;
                    }

                    int noOfBytes;
                    // Data-register bit operands have their own encoder; all others go through
                    // GetOperandMacCode.
                    if (GlobalFunctions.GetOperandType(allocation) == EnumOperandTypes.DataRegisterBit)
                    {
                        byte[] drBitByteValues = new byte[BinaryCodeGeneratorBase.MAX_DEVICEADD_SIZE];
                        noOfBytes = helper.GetDataRegisterBitMacCode(ref drBitByteValues, allocation);
                        for (int i = 0; i < noOfBytes; i++)
                        {
                            mnemonicList.GetMnemonic(ithCommand + processCommandBytes + j).SetMachineCode(i, drBitByteValues[i]);
                        }
                        mnemonicList.GetMnemonic(ithCommand + processCommandBytes + j).MachineCodeBytes = (short)noOfBytes;
                    }
                    else
                    {
                        int byteSize = 255;
                        EnumOperandTypes opType = GlobalFunctions.GetOperandType(allocation);
                        // Timer operands override the data type with TIMER and pick a byte size by
                        // timer variant. Plain and real timers use 0, BIN4 and HR4 use 4, and BCD4
                        // and HR8 use 5. Any other variant keeps the default of 255.
                        if (opType == EnumOperandTypes.TIMERREAL || opType == EnumOperandTypes.Timer)
                        {
                            EnumOperandTypes timerCounterType = GlobalFunctions.GetTimerCounterType(allocation);
                            switch (timerCounterType)
                            {
                                case EnumOperandTypes.Timer:
                                case EnumOperandTypes.TIMERREAL: byteSize = 0; break;
                                case EnumOperandTypes.TIMERBIN4:
                                case EnumOperandTypes.TIMERHR4: byteSize = 4; break;
                                case EnumOperandTypes.TIMERBCD4:
                                case EnumOperandTypes.TIMERHR8: byteSize = 5; break;
                                default: break;
                            }
                            dataType = EnumDataTypes.TIMER;
                        }

                        noOfBytes = helper.GetOperandMacCode(ref byteValues, dataType, byteSize, opType, allocation);
                        for (int i = 0; i < noOfBytes; i++)
                        {
                            mnemonicList.GetMnemonic(ithCommand + processCommandBytes + j).SetMachineCode(i, byteValues[i]);
                        }
                        mnemonicList.GetMnemonic(ithCommand + processCommandBytes + j).MachineCodeBytes = (short)noOfBytes;
                    }
                    // Sums the encoded operand bytes for the jump size.
                    totalSubRoutineBytes += noOfBytes;
                }
                // Now 1 + n, so index below is n, the last operand mnemonic. With no operands,
                // index is 0, which is the command itself.
                processCommandBytes += noOfOperandsExist;

                int index = processCommandBytes - 1;
                // Two zero bytes are appended after the mnemonic's current data, and its byte
                // count grows by 2 to match.
                int macroDummyBytes = mnemonicList.GetMnemonic(ithCommand + index).MachineCodeBytes;
                mnemonicList.GetMnemonic(ithCommand + index).SetMachineCode(macroDummyBytes, 0);
                mnemonicList.GetMnemonic(ithCommand + index).SetMachineCode(macroDummyBytes + 1, 0);
                mnemonicList.GetMnemonic(ithCommand + index).MachineCodeBytes += 2;

                // The jump size adds a constant 6 and the 2 appended bytes to the operand bytes.
                // Three 4-byte operands give 6 + 12 + 2 = 20.
                int jumpSize = 6 + totalSubRoutineBytes + 2;
                SetJumpSize(mnemonicList, ithCommand, index, jumpSize);
                // Returns n, the offset of the last operand mnemonic from the command.
                processCommandBytes--;
                return processCommandBytes;
            }
            else if (mnemonic.MnemonicCommand == "UMEND")
            {
                // Same two-relay header layout as UMSTART, in bytes 4 to 7.
                string[] temp = mnemonicList.GetMnemonic(ithCommand).Operand.Split(' ');
                ushort endRelay = (ushort)GlobalFunctions.GetAllocationNumberValue(temp[0]);
                mnemonicList.GetMnemonic(ithCommand).SetMachineCode(4, GlobalFunctions.LOWBYTE(endRelay));
                mnemonicList.GetMnemonic(ithCommand).SetMachineCode(5, GlobalFunctions.HIBYTE(endRelay));

                ushort endRelayBusy = (ushort)GlobalFunctions.GetAllocationNumberValue(temp[1]);
                mnemonicList.GetMnemonic(ithCommand).SetMachineCode(6, GlobalFunctions.LOWBYTE(endRelayBusy));
                mnemonicList.GetMnemonic(ithCommand).SetMachineCode(7, GlobalFunctions.HIBYTE(endRelayBusy));

                processCommandBytes++;

                // UMEND has no operand list, so bytes 8 to 11 are zero. MachineCodeBytes is not
                // changed here.
                mnemonicList.GetMnemonic(ithCommand).SetMachineCode(8, 0);
                mnemonicList.GetMnemonic(ithCommand).SetMachineCode(9, 0);
                mnemonicList.GetMnemonic(ithCommand).SetMachineCode(10, 0);
                mnemonicList.GetMnemonic(ithCommand).SetMachineCode(11, 0);

                // The increment and decrement cancel, so UMEND returns 0 and consumes no mnemonics
                // beyond itself.
                processCommandBytes--;
                return processCommandBytes;
            }
            // Commands other than UMSTART and UMEND are left untouched and also return 0.
            return 0;
		}
    }
}
