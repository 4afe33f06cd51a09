/*
 * Rebuilds rung elements for several advanced instructions (XYFS, macros, communication macros,
 * RUNA/STPA, week and yearly timers, logging and ARAMP) from a mnemonic listing. These are methods
 * of the partial LadderCompiler. Each Process method starts at the instruction's own line and
 * reads the lines after it, either by fixed position or while their MnemonicCommand is empty. It
 * stores them as operands, communication data or fields of the element's configuration object.
 * ProcessXYFS, ProcessMacro, ProcessRUNASTPA and ProcessWeekTimer set incrementaddressBy to the
 * index of their last line relative to address, and ProcessCommMacro sums the line counts it
 * found. ProcessLogging, ProcessYearlyTimer and the ARAMP methods move address itself forward as
 * they read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.DataClasses;
using ARAMPConfiguration = WindLDR.DataClasses.Instructions.AdvancedInstructions.ARAMPConfiguration;
using RampTableSetting = WindLDR.DataClasses.Instructions.AdvancedInstructions.RampTableSetting;
using YearlyTimerConfiguration = CommonClasses.DataClasses.Instructions.AdvancedInstructions.WeekProgrammer.YearlyTimerConfiguration;
using YearParameters = CommonClasses.DataClasses.YearParameters;

namespace WindLDR.LadderCompiler
{
    public partial class LadderCompiler : ILadderCompiler
    {
        /// <summary>
        /// Takes the instruction line and the line after it as operands 0 and 1 without checking
        /// them. Each following line with an empty MnemonicCommand becomes the next operand,
        /// stopping at the first line that has a command or at the end of the list.
        /// </summary>
        private void ProcessXYFS(ref int address, ref int incrementaddressBy, IMnemonicList mnemonicList, IRungElement rungElement)
        {
            rungElement.SetOperand(0, GetNewOperand(mnemonicList.GetMnemonic(address)));
            rungElement.SetOperand(1, GetNewOperand(mnemonicList.GetMnemonic(address + 1)));
            int offset = 0;
            for (offset = 2; (address + offset) < mnemonicList.GetMnemonicCount(); offset++)
            {
                if (!mnemonicList.GetMnemonic(address + offset).MnemonicCommand.Equals(string.Empty))
                    break;
                rungElement.SetOperand(offset, GetNewOperand(mnemonicList.GetMnemonic(address + offset)));
            }
            // offset is the first line not taken, so this is the index of the last line taken.
            // With continuation lines at address+1..address+4 and a command at address+5, the loop
            // stops at offset 5 and incrementaddressBy becomes 4.
            incrementaddressBy = offset - 1;
        }

        /// <summary>
        /// The first line's operand gives a word count, and each word then takes three lines: a
        /// MOV(W) line, a line whose operand is the word's value, and a line naming where it goes.
        /// The words become one string of quoted hex bytes in communication data 0. The first and
        /// last destinations become operands 2 and 3.
        /// </summary>
        private void ProcessMacro(ref int address, ref int incrementaddressBy, IMnemonicList mnemonicList, IRungElement rungElement)
        {
            int bytesize = Convert.ToInt32(mnemonicList.GetMnemonic(address).Operand);
            // Operand 1 is twice the count from the first line: a count of 3 gives 6.
            int packetsize = bytesize * 2;
            rungElement.SetOperand(1, Rung.GetNewConstantOperand(packetsize,symbolTable));
            string commData = string.Empty;
            int offset = 0;
            for (offset = 0; offset < bytesize; offset++)
            {
                // Stops at the first group whose first line isn't MOV(W). offset then counts the
                // complete groups read, which sets the increment below.
                if (!mnemonicList.GetMnemonic(address + offset * 3 + 1).MnemonicCommand.Equals("MOV(W)"))
                    break;
                ushort wd = (ushort)Convert.ToInt32(mnemonicList.GetMnemonic(address + offset * 3 + 2).Operand);
                commData += "'";
                // Each word is written high byte first, each byte as two upper-case hex digits in
                // single quotes: 0x12AB gives '12''AB'.
                commData += String.Format("{0:X2}", (wd & 0xFF00) >> 8);
                commData += "''";
                commData += String.Format("{0:X2}", (wd & 0x00FF));
                commData += "'";
                IMnemonic mne = mnemonicList.GetMnemonic(address + offset * 3 + 3);
                // The first word's destination fills both operands 2 and 3, so a single word
                // leaves them equal. The last word's destination then replaces operand 3, and
                // words in between are not stored as operands.
                if (offset == 0)
                {
                    rungElement.SetOperand(2, GetNewOperand(mne));
                    rungElement.SetOperand(3, GetNewOperand(mne));
                }
                else if (offset == bytesize - 1)
                {
                    rungElement.SetOperand(3, GetNewOperand(mne));
                }
            }
            rungElement.SetCommunicationData(0, commData);
            // The last line read is address + offset*3, so two complete groups give 6.
            incrementaddressBy = offset * 3;
        }

        /// <summary>
        /// Reads the communication-macro block sketched in the comment below: an optional
        /// start-condition part, a TXD or ETXD whose command characters begin with a fixed key, and
        /// an RXD or ERXD at a fixed distance. It returns false when the key or the 'D' character
        /// doesn't match, leaving incrementaddressBy as passed and any operands already set in
        /// place. Otherwise it sets the field types of operands 0 and 2 and returns true.
        /// </summary>
        private bool ProcessCommMacro(ref int address, ref int incrementaddressBy, IMnemonicList mnemonicList, IRungElement rungElement)
        {
            //SET_RXD_TXD_OR_MERGE_WITH_OUT_AND
            /**
	            LOD		Input ? Start Condition : Previous Condition
	            PLS			Input ? PULSE : RUN MODE   
	            OR	M8165	Start Condition from Merge - Module or Previous Condition
	            SET_RXD_TXD_OR_MERGE_WITH_OUT_AND I  R/W Data   CH N
*/
            if (mnemonicList.GetMnemonic(address + 1).MnemonicCommand.Equals("LOD"))
            {
                // Operand 1 is taken from the second line only when that line is a LOD; otherwise
                // operand 1 is left as it was.
                rungElement.SetOperand(1, GetNewOperand(mnemonicList.GetMnemonic(address + 1)));
            }
            int incConditionSide = 0;
            // An OR on the fourth line means the start comes from a merge or previous condition.
            // This shifts every later position by one line (incConditionSide) and records
            // MacroStartingType 1.
            if (mnemonicList.GetMnemonic(address + 3).MnemonicCommand.Equals("OR"))
            {
                incConditionSide = 1;
                rungElement.MacroStartingType = 1;
            }
            else
            {
                incConditionSide = 0;
                rungElement.MacroStartingType = 0;
            }

            int id = address + 2;
            // A SOTU or SOTD on the third line puts its first register data into communication
            // data 0.
            if (mnemonicList.GetMnemonic(id).MnemonicCommand.Equals("SOTU")
                || mnemonicList.GetMnemonic(id).MnemonicCommand.Equals("SOTD"))
            {
                rungElement.SetCommunicationData(0, mnemonicList.GetMnemonic(id).GetRegisterData(0));
            }

            /**
             * Check to see if the operation is RXD or TXD or ERXD or ETXD
             * */
            int incWriteProcess = 0;
            int incReadProcess = 0;
            int command_length = 0;
            // The TXD/ETXD line sits three lines after the instruction, or four when the OR line
            // is present.
            int incRXDTXD_ERXD_ETXD = address + incConditionSide + 3;
            string operation = mnemonicList.GetMnemonic(incRXDTXD_ERXD_ETXD).MnemonicCommand;
            if (operation == "TXD" || operation == "ETXD")
            {
                // Operand 0 keeps the TXD/ETXD line's operand text as an INSTRUCTIONKEYS operand.
                // Operands 5 and 6 come from the second and third lines after it.
                OperandStruct txd_etxd = new OperandStruct(EnumOperandFieldType.INSTRUCTIONKEYS,
                    false, mnemonicList.GetMnemonic(incRXDTXD_ERXD_ETXD).Operand);

                rungElement.SetOperand(0, txd_etxd);
                rungElement.SetOperand(5, GetNewOperand(mnemonicList.GetMnemonic(incRXDTXD_ERXD_ETXD + 2)));
                rungElement.SetOperand(6, GetNewOperand(mnemonicList.GetMnemonic(incRXDTXD_ERXD_ETXD + 3)));

                // Up to 15 continuation lines, starting four lines after TXD/ETXD, each give one
                // command character in dcommand. The loop stops at the first line with a command,
                // and command_length ends as the number of lines read. Slots not filled stay '\0'.
                char[] dcommand = new char[16];
                for (command_length = 0; command_length < 15; command_length++)
                {
                    if (!mnemonicList.GetMnemonic(incRXDTXD_ERXD_ETXD + 4 + command_length).MnemonicCommand.Equals(string.Empty))
                        break;
                    try
                    {
                        char curchar;
                        IMnemonic mne = mnemonicList.GetMnemonic(incRXDTXD_ERXD_ETXD + 4 + command_length);
                        string curdata = mne.Operand;
                        curdata = curdata.Trim('\'');
                        // The decoder writes a character as the listing does ("F"(46)): its code in brackets is the 'HH' read below.
                        if (curdata.EndsWith(")"))
                            curdata = curdata.Substring(curdata.LastIndexOf('(') + 1).TrimEnd(')');
                        int value = 0;
                       // A '0' followed by a decimal digit is taken as that digit itself ("05"
                       // gives '5'), and anything else is read as a hex character code ("46" gives
                       // 'F'). Any failure here, such as empty or non-hex text, is swallowed and
                       // leaves the slot '\0'.
                       if (curdata[0] == '0' && curdata[1] >= '0' && curdata[1] <= '9')
                           curchar = curdata[1];
                       else
                       {
                           value = Int32.Parse(curdata, System.Globalization.NumberStyles.HexNumber);
                           curchar = Convert.ToChar(value);
                       }
                       dcommand[command_length] = curchar;
                    }
                    catch { }
                }

                // The first four characters must be the key 5FF0, or the block is not read as a
                // communication macro.
                string macrokey = dcommand[0].ToString();
                macrokey += dcommand[1].ToString();
                macrokey += dcommand[2].ToString();
                macrokey += dcommand[3].ToString();
                if (!macrokey.Equals("5FF0"))
                    return false;

                // Character 4 selects the direction: 'R' gives read (0), and any other character
                // gives write (1).
                rungElement.MacroReadWrite = dcommand[4] == 'R' ? 0 : 1;
                if ((dcommand[5]) != 'D') // Skip Encrypt as yet
                    return false;

                // Characters 6 to 9 are read as a decimal number for operand 4, so "0012" gives
                // 12. Convert.ToInt32 throws on non-digits, and nothing here catches it.
                macrokey = dcommand[6].ToString();
                macrokey += dcommand[7].ToString();
                macrokey += dcommand[8].ToString();
                macrokey += dcommand[9].ToString();

                rungElement.SetOperand(4, Rung.GetNewConstantOperand(Convert.ToInt32(macrokey),symbolTable));
                // Characters 10 and 11 go through HexToInt and are halved for operand 3. Integer
                // division drops an odd remainder.
                macrokey = dcommand[10].ToString();
                macrokey += dcommand[11].ToString();
                rungElement.SetOperand(3, Rung.GetNewConstantOperand(Globals.Functions.GlobalFunctions.HexToInt(macrokey) / 2, symbolTable));

                if (rungElement.MacroReadWrite == 1)
                {
                    macrokey = mnemonicList.GetMnemonic(incRXDTXD_ERXD_ETXD + 4 + 12).Operand;
                    int pos = macrokey.IndexOf(' ');
                    string offset = macrokey.Substring(1, pos - 1);
                    rungElement.SetOperand(2, Rung.GetNewOperand(offset, symbolTable, EnumOperandFieldType.DESTINATION));
                    incWriteProcess = 1; 
                }
                else
                    incWriteProcess = 0; 
            }

            // The RXD/ERXD line is looked for at a fixed 21 lines after the instruction, plus one
            // for the OR line and one in write mode; its place does not depend on command_length.
            // Anything else there skips the read part, leaving incReadProcess 0.
            string macroOperation = mnemonicList.GetMnemonic(address + (incConditionSide + incWriteProcess) + 21).MnemonicCommand;
            if (macroOperation.Equals("RXD") || macroOperation.Equals("ERXD"))
            { 
                int incRXD_RARD = address + (incConditionSide + incWriteProcess) + 21 + 4;
                int count  = mnemonicList.GetMnemonicCount();
                // Scans up to 15 continuation lines starting four lines after RXD/ERXD, stopping
                // at a command or at the end of the list. In read mode, each operand starting with
                // '<' sets operand 2 from its text up to the first space, so the last such line
                // wins.
                for (incReadProcess = 0; incReadProcess < 15 && ((incRXD_RARD + incReadProcess)) != count ; incReadProcess++)
                {
                    if (!mnemonicList.GetMnemonic(incRXD_RARD + incReadProcess).MnemonicCommand.Equals(string.Empty))
                        break;
                    if (rungElement.MacroReadWrite == 0)
                    {
                        macroOperation = mnemonicList.GetMnemonic(incRXD_RARD + incReadProcess).Operand;
                        if (macroOperation[0] == '<')
                        {
                            int pos = macroOperation.IndexOf(' ');
                            string offset = macroOperation.Substring(1, pos - 1);
                            rungElement.SetOperand(2, Rung.GetNewOperand(offset, symbolTable, EnumOperandFieldType.DESTINATION));
                        }
                    }
                }
            }

            OperandStruct op0 = rungElement.GetOperand(0);
            // Operand 0's field type follows the start condition: 0 (no OR line) gives
            // SOT_TYPE_INSTRUCTION, and 1 gives LEVEL_TYPE_INSTRUCTION.
            switch (rungElement.MacroStartingType)
            {
                case 0: op0.EnumOperandFieldType = EnumOperandFieldType.SOT_TYPE_INSTRUCTION; break;
                case 1: op0.EnumOperandFieldType = EnumOperandFieldType.LEVEL_TYPE_INSTRUCTION; break;
            }
            // Operand 2 is a source in read mode and a destination in write mode. This sets its
            // field type to match (the start and the direction as the CMACRO dialog gives and reads them).
            OperandStruct op3 = rungElement.GetOperand(2);
            switch (rungElement.MacroReadWrite)
            {
                case 0: op3.EnumOperandFieldType = EnumOperandFieldType.WORD_READ_INSTRUCTION; break;
                case 1: op3.EnumOperandFieldType = EnumOperandFieldType.WORD_WRITE_INSTRUCTION; break;
            }

            // Sums 2, plus 1 for OR, 4 plus command_length, 4 plus incReadProcess, and 5 more with
            // OR. Without OR, with 12 command lines and 3 read lines: 2 + 0 + 16 + 7 + 0 = 25.
            incrementaddressBy = 2 + incConditionSide + (4 + command_length) + (4 + incReadProcess) + (incConditionSide == 1 ? 5 : 0);
            return true;
        }

        /// <summary>
        /// Fills as many operands as the element declares. It takes the instruction line, then
        /// following lines only while their MnemonicCommand is empty, stopping early at the end of
        /// the list. When the element has no operands nothing is done and incrementaddressBy is
        /// left as passed.
        /// </summary>
        private void ProcessRUNASTPA(ref int address, ref int incrementaddressBy, IMnemonicList mnemonicList, IRungElement rungElement)
        {
            int count = mnemonicList.GetMnemonicCount();
            if (rungElement.GetNoOfOperands() > 0)
            {
                // Starts at -1 and gains one per line taken, so it ends as the index of the last
                // line taken: three operand lines give 2.
                incrementaddressBy = -1;
                int maxoffset = rungElement.GetNoOfOperands();
                for (int offset = 0; (offset < maxoffset); offset++)
                {
                    if (((address + offset) >= count) || (offset > 0 && !mnemonicList.GetMnemonic(address + offset).MnemonicCommand.Equals(string.Empty)))
                        break;
                    incrementaddressBy++;
                    rungElement.SetOperand(offset, GetNewOperand(mnemonicList.GetMnemonic(address + offset)));
                    // Lines after the first whose RepeatChar is 'R' mark their operand as
                    // repeated.
                    if ((offset > 0) && (mnemonicList.GetMnemonic(address + offset).RepeatChar == 'R'))
                    {
                        rungElement.SetRepeatFlag(offset, true);
                    }
                }
                OperandStruct struct1 = rungElement.GetOperand(0);
                EnumOperandFieldType fieldType = struct1.EnumOperandFieldType;
                // Operand 0's text decides the mode: exactly "READ" gives RASP_READ_MODE, and any
                // other text gives RASP_WRITE_MODE.
                if (struct1.AllocationNumber.Equals("READ")){
                    fieldType = EnumOperandFieldType.RASP_READ_MODE;
                }
                else{
                    fieldType = EnumOperandFieldType.RASP_WRITE_MODE;
                }
                struct1.EnumOperandFieldType = fieldType;
                // When address is already past the list no line is taken and the count stays -1;
                // this lifts it to 0.
                incrementaddressBy = Math.Max(0, incrementaddressBy);
            }
        }

        /// <summary>
        /// Same scan as ProcessXYFS, except that only operand 0 is taken without checking. Each
        /// later line with an empty MnemonicCommand becomes the next operand, and its repeat flag
        /// is set when its RepeatChar is 'R'.
        /// </summary>
        private void ProcessWeekTimer(ref int address, ref int incrementaddressBy, IMnemonicList mnemonicList, IRungElement rungElement)
        {
            rungElement.SetOperand(0, GetNewOperand(mnemonicList.GetMnemonic(address)));
            int count = mnemonicList.GetMnemonicCount();
            int offset = 0;
            for (offset = 1; (address + offset) < count; offset++)
            {
                if (!mnemonicList.GetMnemonic(address + offset).MnemonicCommand.Equals(string.Empty))
                    break;
                rungElement.SetOperand(offset, GetNewOperand(mnemonicList.GetMnemonic(address + offset)));
                if (offset > 0 && mnemonicList.GetMnemonic(address + offset).RepeatChar == 'R')
                {
                    rungElement.SetRepeatFlag(offset, true);
                }
            }
            // offset is the first line not taken, so this is the last line taken: operand lines at
            // address..address+3 give 3.
            incrementaddressBy = offset - 1;
        }

        /// <summary>
        /// Reads the logging block by position, moving address forward as it goes: five fixed
        /// operands, an optional block of settings copied into communication data, then two lines
        /// per logged file as operands from 5 on. It sets incrementaddressBy to 1 and leaves
        /// address one line before the last line read.
        /// </summary>
        private void ProcessLogging(ref int address, ref int incrementaddressBy, IMnemonicList mnemonicList, IRungElement rungElement)
        {
            rungElement.SetOperand(0, GetNewOperand(mnemonicList.GetMnemonic(address)));

            rungElement.SetOperand(1, GetNewOperand(mnemonicList.GetMnemonic(address + 1),
                EnumOperandFieldType.TXT_FILE));

            address = address + 1;
            rungElement.SetOperand(2, GetNewOperand(mnemonicList.GetMnemonic(address + 1)));

            address = address + 1;
            rungElement.SetOperand(3, GetNewOperand(mnemonicList.GetMnemonic(address + 1)));

            address = address + 1;
            rungElement.SetOperand(4, GetNewOperand(mnemonicList.GetMnemonic(address + 1)));

            // The fifth line is read twice, as operand 4 and as the number of logged files.
            int noOfFiles = Convert.ToInt32(mnemonicList.GetMnemonic(address + 1).Operand);

            /**
             * If advanced or option selected
             * Then there will be extra operands
             * */
            if (mnemonicList.GetMnemonic(address + 2).Operand == "Option")
            {
                // When the line after the file count is "Option", communication data 0 stays empty
                // and the settings are copied starting with that "Option" line itself. With
                // "Advanced" on the next line, 22 lines go into communication data 1 to 22;
                // otherwise 14 lines go into 1 to 14.
                rungElement.SetCommunicationData(0, string.Empty); // DUMMY
                if (mnemonicList.GetMnemonic(address + 3).Operand == "Advanced")
                {
                    for (int i = 0; i < (15 + 7); i++)
                        rungElement.SetCommunicationData(i + 1, mnemonicList.GetMnemonic(i + address + 2).Operand);
                    // Moves address so the file loop below starts right after the copied lines.
                    address = address + 15 + 7;
                }
                else
                {
                    for (int i = 0; i < 14; i++)
                        rungElement.SetCommunicationData(i + 1, mnemonicList.GetMnemonic(i + address + 2).Operand);
                    address = address + 14;
                }
            }
            // Each file takes two lines, filling operands 5+2k and 6+2k, so two files fill
            // operands 5 to 8. The first of each pair is wrapped as below, and the second is kept
            // as read.
            for (int i = 0; i < noOfFiles * 2; i++)
            {
                address = address + 1;
                OperandStruct operand = GetNewOperand(mnemonicList.GetMnemonic(address + 1));
                // The logged device is an operand setting with the data type its line carries (the element reads it as one).
                rungElement.SetOperand(5 + i, i % 2 == 1 ? operand : new OperandSetting(operand.EnumOperandFieldType, operand.RepeatFlag,
                    operand.AllocationNumber, ((Mnemonic)mnemonicList.GetMnemonic(address + 1)).OperandSettingDataType));
            }

            // The position is carried by address, left one line before the last line read; the
            // increment is a fixed 1.
            incrementaddressBy = 1; 
        }

        /// <summary>
        /// Reads five operand lines, then, when the element's configuration is a
        /// YearlyTimerConfiguration, two flags and one parameter entry per count in operand 3,
        /// moving address forward as it reads. It sets incrementaddressBy to 1.
        /// </summary>
        private void ProcessYearlyTimer(ref int address, ref int incrementaddressBy, IMnemonicList mnemonicList, IRungElement rungElement)
        {
            rungElement.SetOperand(0, GetNewOperand(mnemonicList.GetMnemonic(address)));
            rungElement.SetOperand(1, GetNewOperand(mnemonicList.GetMnemonic(address + 1)));
            address = address + 1;
            rungElement.SetOperand(2, GetNewOperand(mnemonicList.GetMnemonic(address + 1)));
            address = address + 1;
            // The fourth and fifth lines are stored out of order, as operands 4 and 3. Operand 3
            // holds the entry count read below.
            rungElement.SetOperand(4, GetNewOperand(mnemonicList.GetMnemonic(address + 1)));
            address = address + 1;
            rungElement.SetOperand(3, GetNewOperand(mnemonicList.GetMnemonic(address + 1)));
            address = address + 1;
            // With a YearlyTimerConfiguration, the two lines after the operands set
            // IsDataRegisterCheck and IsPulseOutChecked, each true when its operand contains
            // "Yes". Without one, only the five operands are read and address ends on the fifth
            // line.
            if (rungElement.RungElementConfiguration as YearlyTimerConfiguration != null)
            {
                /**
                 * check whether it is true or not
                */
                if (mnemonicList.GetMnemonic(address + 1).Operand.Contains("Yes"))
                    (rungElement.RungElementConfiguration as YearlyTimerConfiguration).IsDataRegisterCheck = true;
                else
                    (rungElement.RungElementConfiguration as YearlyTimerConfiguration).IsDataRegisterCheck = false;
                
                address = address + 1;

                if (mnemonicList.GetMnemonic(address + 1).Operand.Contains("Yes"))
                    (rungElement.RungElementConfiguration as YearlyTimerConfiguration).IsPulseOutChecked = true;
                else
                    (rungElement.RungElementConfiguration as YearlyTimerConfiguration).IsPulseOutChecked = false;

                address = address + 1;

                // Operand 3's text gives the number of entries to read. With 0 the loop is skipped
                // and an empty list is stored.
                int count = Convert.ToInt32(rungElement.GetOperand(3).AllocationNumber);
                List<YearParameters> years = new List<YearParameters>(count);
                // Skips the unseen parameter count and "Parameter 1" before the first entry (YearlyTimer.AppendMnemonic).
                address = address + 2;

                // Each entry holds, in order: yearly and monthly Yes/No, the ON day option, the
                // OFF day option or "On Duration", the ON year, the ON month and day, the OFF
                // year, and the OFF month and day or the duration.
                for(int i=1; i<= count; i++)
                {
                    YearParameters parameter = new YearParameters();
                    if (mnemonicList.GetMnemonic(address + 1).Operand.Contains("Yes"))
                        parameter.IsYearly = true;
                    else
                        parameter.IsYearly = false;

                    address = address + 1;

                    if (mnemonicList.GetMnemonic(address + 1).Operand.Contains("Yes"))
                        parameter.IsMonthly = true;
                    else
                        parameter.IsMonthly = false;

                    address = address + 1;

                    // ON day option: text with "Date" gives 1, text with "DOW" gives 2, and
                    // anything else gives 3.
                    if (mnemonicList.GetMnemonic(address + 1).Operand.Contains("Date"))
                        parameter.OnSettingsDayOption = 1;
                    else if (mnemonicList.GetMnemonic(address + 1).Operand.Contains("DOW"))
                        parameter.OnSettingsDayOption = 2;
                    else
                        parameter.OnSettingsDayOption = 3;

                    address = address + 1;

                    // "On Duration" is tested first, so it wins over "Date" or "DOW" in the same
                    // text. In that case OffSettingsDayOption is not set.
                    if (mnemonicList.GetMnemonic(address + 1).Operand.Contains("On Duration"))
                        parameter.IsSpecifyOnDurationChecked = true;
                    else if (mnemonicList.GetMnemonic(address + 1).Operand.Contains("Date"))
                        parameter.OffSettingsDayOption = 1;
                    else if (mnemonicList.GetMnemonic(address + 1).Operand.Contains("DOW"))
                        parameter.OffSettingsDayOption = 2;
                    else
                        parameter.OffSettingsDayOption = 3;

                    // Skips the unseen ON duration line after "On Duration" (YearlyTimer.AppendMnemonic).
                    address = address + (parameter.IsSpecifyOnDurationChecked ? 2 : 1);

                    parameter.OnYear = Convert.ToInt32(mnemonicList.GetMnemonic(address + 1).Operand);

                    address = address + 1;
                    // A two-token ON date is month and day ("3 15" gives month 3, day 15). Three
                    // tokens are month, week number and weekday, turned into numbers by the
                    // DateOfWeek helpers. Any other count leaves the ON date fields unset.
                    var split = mnemonicList.GetMnemonic(address + 1).Operand.Split(' ');
                    if (split.Length == 2)
                    {
                        parameter.OnMonth = Convert.ToInt32(split[0]);
                        parameter.OnDay = Convert.ToInt32(split[1]);
                    }
                    else if (split.Length == 3)
                    {
                        parameter.OnMonth = Convert.ToInt32(split[0]);
                        parameter.OnDayOfWeekNumber = DateOfWeekNumberToInteger(split[1]);
                        parameter.OnDayOfWeekString = DateOfWeekStringToInteger(split[2]);
                    }

                    address = address + 1;
                    parameter.OffYear = Convert.ToInt32(mnemonicList.GetMnemonic(address + 1).Operand);

                    address = address + 1;
                    var split2 = mnemonicList.GetMnemonic(address + 1).Operand.Split(' ');
                    // With "On Duration" and two tokens, the duration comes from the second token
                    // and the OFF month and day stay unset. Otherwise two tokens are month and
                    // day, and any other case is read as month, week number and weekday.
                    if (parameter.IsSpecifyOnDurationChecked && split2.Length == 2)
                        parameter.SpecifyOnDurationValue = Convert.ToInt32(split2[1]);
                    else if (split2.Length == 2)
                    {
                        parameter.OffMonth = Convert.ToInt32(split2[0]);
                        parameter.OffDay = Convert.ToInt32(split2[1]);
                    }
                    else
                    {
                        parameter.OffMonth = Convert.ToInt32(split2[0]);
                        parameter.OffDayOfWeekNumber = DateOfWeekNumberToInteger(split2[1]);
                        parameter.OffDayOfWeekString = DateOfWeekStringToInteger(split2[2]);
                    }
                    years.Add(parameter); // add to the list of parameters and move on

                    // Passes the OFF line and one more line, so the next entry's first line is at
                    // address + 1.
                    address = address + 2;
                }
                (rungElement.RungElementConfiguration as YearlyTimerConfiguration).SetParameterList(years) ;
                if (count >= 1)
                {
                    // Steps back over the final skip so that address ends one line before the last
                    // line read.
                    address = address - 2;
                }
            }
            incrementaddressBy = 1;
        }

        /// <summary>
        /// Reads operands 0 to 5 from the instruction line and the five after it. When the
        /// configuration is an ARAMPConfiguration, it then reads the operation mode, reversible
        /// control, step count, start and interrupt steps, and one seven-line group per step into a
        /// table keyed by step number. address ends on the last line read, and incrementaddressBy
        /// is not changed.
        /// </summary>
        private void ProcessARAMP(ref int address, ref int incrementaddressBy, IMnemonicList mnemonicList, IRungElement rungElement)
        {
            rungElement.SetOperand(0, GetNewOperand(mnemonicList.GetMnemonic(address)));
            rungElement.SetOperand(1, GetNewOperand(mnemonicList.GetMnemonic(address + 1)));
            address = address + 1;
            rungElement.SetOperand(2, GetNewOperand(mnemonicList.GetMnemonic(address + 1)));
            address = address + 1;
            // An empty S3 is listed "-": it comes back empty, as the dialog leaves it (Convert passes over an empty S3 only).
            rungElement.SetOperand(3, mnemonicList.GetMnemonic(address + 1).Operand == "-" ? new OperandStruct(EnumOperandFieldType.EMPTY, false, string.Empty) : GetNewOperand(mnemonicList.GetMnemonic(address + 1)));
            address = address + 1;
            rungElement.SetOperand(4, GetNewOperand(mnemonicList.GetMnemonic(address + 1)));
            address = address + 1;
            rungElement.SetOperand(5, GetNewOperand(mnemonicList.GetMnemonic(address + 1)));
            address = address + 1;

            if (rungElement.RungElementConfiguration as ARAMPConfiguration != null)
            {
                ARAMPConfiguration configuration = rungElement.RungElementConfiguration as ARAMPConfiguration;

                string opMode = mnemonicList.GetMnemonic(address + 1).Operand;
                // Text containing "Operation Mode " gives its last character as the mode
                // ("Operation Mode 2" gives 2), so only one digit is read; any other text gives
                // mode 1.
                if (opMode.Contains("Operation Mode "))
                {
                    opMode = opMode.Substring(opMode.Length - 1, 1);
                    configuration.OperationMode = Convert.ToInt32(opMode);
                }
                else
                    configuration.OperationMode = 1;
                
                address = address + 1;

                string revControl = mnemonicList.GetMnemonic(address + 1).Operand;
                // The prefix is removed and the rest matched exactly: "Single" gives 1, "Dual"
                // gives 2, and any other text gives 0.
                revControl = revControl.Replace("Reversible Control ", "");
                int value = 0;
                switch (revControl)
                {
                    case "Single":
                        value = 1;
                        break;
                    case "Dual":
                        value = 2;
                        break;
                    default:
                        value = 0;
                        break;
                }

                configuration.ReversibleControl = value;

                address = address + 1;

                // Prefixes are removed with Replace and the rest is parsed by Convert.ToInt32,
                // which throws on text that isn't a number; nothing here catches it. The same
                // holds for each numeric field below.
                var numSteps = Convert.ToInt32(mnemonicList.GetMnemonic(address + 1).Operand.Replace("Steps ", ""));

                configuration.NoOfSteps = numSteps;

                address = address + 1;

                var startStep = mnemonicList.GetMnemonic(address + 1).Operand;
                startStep = startStep.Replace("Start Step ", "");
                configuration.StartStepNo = Convert.ToInt32(startStep);

                address = address + 1;

                var interruptStep = mnemonicList.GetMnemonic(address + 1).Operand;
                interruptStep = interruptStep.Replace("Interrupt Step ", "");
                configuration.InterruptStepNo = Convert.ToInt32(interruptStep);

                address = address + 1;

                // Entries are keyed by step number 1..numSteps, so 0 steps stores an empty table.
                SortedList<int, RampTableSetting> list = new SortedList<int, RampTableSetting>(numSteps);

                for (int i = 1; i <= numSteps; i++)
                {
                    RampTableSetting setting = new RampTableSetting();

                    // Each step begins with one line that is passed over, then six lines: steady
                    // pulse frequency, frequency change time, preset value, direction,
                    // acceleration and next step. With address a before the step, the fields are
                    // at a+2 to a+7 and address ends at a+7.
                    address = address + 1;

                    var pulseFre = mnemonicList.GetMnemonic(address + 1).Operand;
                    pulseFre = pulseFre.Replace("Steady pulse frequency ", "");
                    setting.SteadyPulsFreq = Convert.ToInt32(pulseFre);

                    address = address + 1;

                    var frequencyChange = mnemonicList.GetMnemonic(address + 1).Operand;
                    frequencyChange =  frequencyChange.Replace("Frequency change time ", "");
                    setting.FreqChangeTime = Convert.ToInt32(frequencyChange);

                    address = address + 1;

                    var presetValue = mnemonicList.GetMnemonic(address + 1).Operand;
                    presetValue = presetValue.Replace("Preset value ", "");
                    setting.PresetValue = Convert.ToInt32(presetValue);

                    address = address + 1;

                    var ctrlDir = mnemonicList.GetMnemonic(address + 1).Operand;
                    ctrlDir = ctrlDir.Replace("Direction ", "");
                    int option = 0;
                    // "Forward" gives 0 and "Reverse" gives 1; any other text also leaves 0.
                    switch (ctrlDir)
                    {
                        case "Forward":
                            option = 0;
                            break;
                        case "Reverse":
                            option = 1;
                            break;
                    }
                    setting.ControlDirection = option;

                    address = address + 1;

                    var accExcel = mnemonicList.GetMnemonic(address + 1).Operand;
                    accExcel = accExcel.Replace("Acceleration ", "");
                    option = 0;
                    // "First" gives 0 and "Later" gives 1; any other text also leaves 0.
                    switch (accExcel)
                    {
                        case "First":
                            option = 0;
                            break;
                        case "Later":
                            option = 1;
                            break;
                    }
                    setting.AcceDecControl = option;

                    address = address + 1;

                    var nextStep = mnemonicList.GetMnemonic(address + 1).Operand;
                    nextStep = nextStep.Replace("Next Step ", "");
                    setting.NextStepNo = Convert.ToInt32(nextStep);

                    address = address + 1;

                    list.Add(i, setting);
                }
                configuration.SetRampTableSettingList(list);
            }
        }

        /// <summary>
        /// Same step layout as ProcessARAMP, but there is no operation mode line. The configuration
        /// lines come straight after the instruction line, and operands 1 to 5 are read from the
        /// five lines after the step table. Without an ARAMPConfiguration, operands 1 to 5 come
        /// from the five lines after the instruction.
        /// </summary>
        private void ProcessARAMPForFC6A(ref int address, ref int incrementaddressBy, IMnemonicList mnemonicList, IRungElement rungElement)
        {
            rungElement.SetOperand(0, GetNewOperand(mnemonicList.GetMnemonic(address)));

            if (rungElement.RungElementConfiguration as ARAMPConfiguration != null)
            {
                ARAMPConfiguration configuration = rungElement.RungElementConfiguration as ARAMPConfiguration;
                // Reversible control is the line right after the instruction.
                string revControl = mnemonicList.GetMnemonic(address + 1).Operand;
                revControl = revControl.Replace("Reversible Control ", "");
                int value = 0;
                switch (revControl)
                {
                    case "Single":
                        value = 1;
                        break;
                    case "Dual":
                        value = 2;
                        break;
                    default:
                        value = 0;
                        break;
                }

                configuration.ReversibleControl = value;

                address = address + 1;

                var numSteps = Convert.ToInt32(mnemonicList.GetMnemonic(address + 1).Operand.Replace("Steps ", ""));

                configuration.NoOfSteps = numSteps;

                address = address + 1;

                var startStep = mnemonicList.GetMnemonic(address + 1).Operand;
                startStep = startStep.Replace("Start Step ", "");
                configuration.StartStepNo = Convert.ToInt32(startStep);

                address = address + 1;

                var interruptStep = mnemonicList.GetMnemonic(address + 1).Operand;
                interruptStep = interruptStep.Replace("Interrupt Step ", "");
                configuration.InterruptStepNo = Convert.ToInt32(interruptStep);

                address = address + 1;

                SortedList<int, RampTableSetting> list = new SortedList<int, RampTableSetting>(numSteps);

                for (int i = 1; i <= numSteps; i++)
                {
                    RampTableSetting setting = new RampTableSetting();

                    address = address + 1;

                    var pulseFre = mnemonicList.GetMnemonic(address + 1).Operand;
                    pulseFre = pulseFre.Replace("Steady pulse frequency ", "");
                    setting.SteadyPulsFreq = Convert.ToInt32(pulseFre);

                    address = address + 1;

                    var frequencyChange = mnemonicList.GetMnemonic(address + 1).Operand;
                    frequencyChange = frequencyChange.Replace("Frequency change time ", "");
                    setting.FreqChangeTime = Convert.ToInt32(frequencyChange);

                    address = address + 1;

                    var presetValue = mnemonicList.GetMnemonic(address + 1).Operand;
                    presetValue = presetValue.Replace("Preset value ", "");
                    setting.PresetValue = Convert.ToInt32(presetValue);

                    address = address + 1;

                    var ctrlDir = mnemonicList.GetMnemonic(address + 1).Operand;
                    ctrlDir = ctrlDir.Replace("Direction ", "");
                    int option = 0;
                    switch (ctrlDir)
                    {
                        case "Forward":
                            option = 0;
                            break;
                        case "Reverse":
                            option = 1;
                            break;
                    }
                    setting.ControlDirection = option;

                    address = address + 1;

                    var accExcel = mnemonicList.GetMnemonic(address + 1).Operand;
                    accExcel = accExcel.Replace("Acceleration ", "");
                    option = 0;
                    switch (accExcel)
                    {
                        case "First":
                            option = 0;
                            break;
                        case "Later":
                            option = 1;
                            break;
                    }
                    setting.AcceDecControl = option;

                    address = address + 1;

                    var nextStep = mnemonicList.GetMnemonic(address + 1).Operand;
                    nextStep = nextStep.Replace("Next Step ", "");
                    setting.NextStepNo = Convert.ToInt32(nextStep);

                    address = address + 1;

                    list.Add(i, setting);
                }
                configuration.SetRampTableSettingList(list);
            }

            // Operands 1 to 5 follow the last step's next-step line, so their positions depend on
            // the step count. With 2 steps, operand 1 is at the instruction + 19.
            rungElement.SetOperand(1, GetNewOperand(mnemonicList.GetMnemonic(address + 1)));
            address = address + 1;
            rungElement.SetOperand(2, GetNewOperand(mnemonicList.GetMnemonic(address + 1)));
            address = address + 1;
            // An empty S3 is listed "-": it comes back empty, as the dialog leaves it (as in ProcessARAMP).
            rungElement.SetOperand(3, mnemonicList.GetMnemonic(address + 1).Operand == "-" ? new OperandStruct(EnumOperandFieldType.EMPTY, false, string.Empty) : GetNewOperand(mnemonicList.GetMnemonic(address + 1)));
            address = address + 1;
            rungElement.SetOperand(4, GetNewOperand(mnemonicList.GetMnemonic(address + 1)));
            address = address + 1;
            rungElement.SetOperand(5, GetNewOperand(mnemonicList.GetMnemonic(address + 1)));
            address = address + 1;
        }
    }
}
