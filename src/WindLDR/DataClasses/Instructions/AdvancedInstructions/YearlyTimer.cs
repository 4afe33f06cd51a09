/*
 * Builds the yearly timer ladder instruction from five operand slots, with slots 1 to 4 prompted
 * S1, S2, S3 and D1, a YearlyTimerConfiguration stored as the rung element configuration, and the
 * mnemonic lines written for it. AppendMnemonic writes the symbol and the operands. When the
 * configuration is present, it then writes two flag lines, a hidden parameter count, and a block
 * of lines for each yearly parameter. The day-of-week text in those blocks comes from
 * DateOfWeekNumber and DateOfWeekString. Operand 3 is read as a number which, multiplied by
 * DRSize, gives how many words operand 1 covers. The typing, editing and monitor rules match those
 * of the weekly timer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using CommonClasses.DataClasses;
using CommonClasses.DataClasses.Instructions.AdvancedInstructions.WeekProgrammer;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable()]
    public class YearlyTimer : AdvancedInstruction
    {
        /// <summary>
        /// Words that operand 1 covers for each unit counted by operand 3.
        /// </summary>
        private const int DRSize = 4;

        #region Constructor

        public YearlyTimer(Point startPosition) : base(startPosition)
        {
            // Replaces the base operands with exactly five empty slots; slot 0 has no prompt, and
            // slots 1 to 4 are S1, S2, S3 and D1.
            this.operandList.Clear();
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());           

            // The yearly timer takes no data type (its mnemonic has none).
            this.dataType = EnumDataTypes.NoDataType;
             
            // Moves the end point GetRungElementSize().Width to the right of the start, on the
            // same row as the current end point.
            this.endPosition = new Point(this.GetStartPosition(0).X + this.GetRungElementSize().Width, this.GetEndPosition(0).Y);

            coilType = EnumCoilSimpleTypes.AdvParamShift;
            // A new timer starts with a fresh configuration, which AppendMnemonic reads through
            // the as cast.
            this.rungElementConfiguration = new YearlyTimerConfiguration();
            this.RetrieveMnemonicSymbolNameInfo();
        }

        #endregion

        #region Inherited Functions

        /// <summary>
        /// Slot 0 and any index outside 1 to 4 get an empty prompt.
        /// </summary>
        public override string GetOperandPrompt(int operandIndex)
        {
            string prompt = string.Empty;
            switch (operandIndex)
            {
                case 1:
                    prompt = "S1";
                    break;
                case 2:
                    prompt = "S2";
                    break;
                case 3:
                    prompt = "S3";
                    break;
                case 4:
                    prompt = "D1";
                    break;
            }

            return prompt;
        }

        public override EnumOperandFieldType GetOperandFieldType(int operandIndex)
        {
            return EnumOperandFieldType.Direct;
        }

        /// <summary>
        /// Writes the symbol and then operands 1, 2, 4 and 3 in that order, so D1 comes before S3;
        /// all lines sit at the element's start position.
        /// </summary>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), this.GetMnemonicSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(4).AllocationNumber));
            IMnemonic paramNumberMnemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(3).AllocationNumber);
            // The operand 3 line is the only operand line set to one machine-code byte.
            paramNumberMnemonic.MachineCodeBytes = 1;
            mnemonicList.AddMnemonic(paramNumberMnemonic);

            YearlyTimerConfiguration yearlyTimerConfig1 = this.rungElementConfiguration as YearlyTimerConfiguration;

            // Without a YearlyTimerConfiguration, only the symbol and the four operand lines are
            // written.
            if (yearlyTimerConfig1 != null)
            {
                string tmpMnemonic = "Data Register  ";
                if (yearlyTimerConfig1.IsDataRegisterCheck)
                    tmpMnemonic += "Yes";
                else
                    tmpMnemonic += "No";


                IMnemonic dataRegisterMnemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, tmpMnemonic);
                mnemonicList.AddMnemonic(dataRegisterMnemonic);

                tmpMnemonic = "Pulse Output  ";
                if (yearlyTimerConfig1.IsPulseOutChecked)
                    tmpMnemonic += "Yes";
                else
                    tmpMnemonic += "No";


                IMnemonic pulseOutMnemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, tmpMnemonic);
                mnemonicList.AddMnemonic(pulseOutMnemonic);

                // Count is read from this list directly, so the code relies on GetParameterData
                // returning a list rather than null.
                List<YearParameters> yearParameterDataList = yearlyTimerConfig1.GetParameterData();

                //Get the number of parameter
                IMnemonic paraNumMnemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, yearParameterDataList.Count.ToString());
                // A hidden line holding only the count with zero machine-code bytes, so three
                // parameters write an unseen "3" ahead of the parameter blocks.
                paraNumMnemonic.MachineCodeBytes = 0;
                paraNumMnemonic.IsMnemonicVisible = false;
                mnemonicList.AddMnemonic(paraNumMnemonic);

                // Parameters are numbered from 1 in the "Parameter n" lines.
                int paraCount = 1;
                foreach (YearParameters paraData in yearParameterDataList)
                {
                    //Add Parameter Number
                    paraNumMnemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, "Parameter " + paraCount.ToString());
                    paraNumMnemonic.MachineCodeBytes = 0;
                    mnemonicList.AddMnemonic(paraNumMnemonic);

                    //Add Setting year
                    tmpMnemonic = "Yearly  ";
                    if (paraData.IsYearly)
                        tmpMnemonic += "Yes";
                    else
                        tmpMnemonic += "No";
                    // The Yearly line keeps the default MachineCodeBytes, unlike the Monthly and
                    // settings lines written after it.
                    paraNumMnemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, tmpMnemonic);
                    mnemonicList.AddMnemonic(paraNumMnemonic);

                    //Add Setting Monthly
                    tmpMnemonic = "Monthly  ";
                    if (paraData.IsMonthly)
                        tmpMnemonic += "Yes";
                    else
                        tmpMnemonic += "No";
                    paraNumMnemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, tmpMnemonic);
                    paraNumMnemonic.MachineCodeBytes = 0;
                    mnemonicList.AddMnemonic(paraNumMnemonic);

                    //Add ON setting day
                    tmpMnemonic = "ON Settings  ";
                    string day = string.Empty;
                    // Option 1 gives "Date", option 2 gives "DOW", and any other value gives
                    // "EOM".
                    if (paraData.OnSettingsDayOption == 1)
                        day += "Date";
                    else if (paraData.OnSettingsDayOption == 2)
                        day += "DOW";
                    else
                        day += "EOM";

                    paraNumMnemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, tmpMnemonic + day);
                    paraNumMnemonic.MachineCodeBytes = 0;
                    mnemonicList.AddMnemonic(paraNumMnemonic);

                    //Add OFF setting day
                    tmpMnemonic = "OFF Settings  ";
                    day = string.Empty;
                    // On duration takes precedence over the off day option, so
                    // OffSettingsDayOption is not read when it is checked.
                    if (paraData.IsSpecifyOnDurationChecked)
                        day += "On Duration";
                    else if (paraData.OffSettingsDayOption == 1)
                        day += "Date";
                    else if (paraData.OffSettingsDayOption == 2)
                        day += "DOW";
                    else
                        day += "EOM";

                    paraNumMnemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, tmpMnemonic + day);
                    paraNumMnemonic.MachineCodeBytes = 0;
                    mnemonicList.AddMnemonic(paraNumMnemonic);
                                        
                    // Only with on duration does a parameter get this extra hidden line holding
                    // the duration value. A block is therefore ten lines with on duration and nine
                    // without.
                    if (paraData.IsSpecifyOnDurationChecked)
                    {
                        paraNumMnemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, paraData.SpecifyOnDurationValue.ToString());
                        paraNumMnemonic.MachineCodeBytes = 0;
                        paraNumMnemonic.IsMnemonicVisible = false;
                        mnemonicList.AddMnemonic(paraNumMnemonic);
                    }

                    //Add On Year
                    day = paraData.OnYear.ToString();                    
                    paraNumMnemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, day);
                    mnemonicList.AddMnemonic(paraNumMnemonic);

                    // For example, OnMonth 5 with option 1 and OnDay 12 gives "5 12". With option
                    // 2, an OnDayOfWeekNumber of 2 and an OnDayOfWeekString of 1, it gives "5 2nd
                    // Mon".
                    day = paraData.OnMonth.ToString();
                    // EOM, or any option other than 1 or 2, prints the month and a day of 0, as the
                    // decoder gives it back and the rung rebuild reads it (month and day).
                    if (paraData.OnSettingsDayOption == 1)
                    {
                        //Add On Day for Date
                        day = day + " " + paraData.OnDay.ToString();
                    }
                    else if (paraData.OnSettingsDayOption == 2)
                    {
                        //Add ON day and DOW for DOW
                        day = day + " " + DateOfWeekNumber(paraData.OnDayOfWeekNumber) + DateOfWeekString(paraData.OnDayOfWeekString);
                    }
                    else
                        day = day + " 0";

                    paraNumMnemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, day);
                    mnemonicList.AddMnemonic(paraNumMnemonic);

                    //Add Off Year
                    day = paraData.OffYear.ToString();
                    paraNumMnemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, day);
                    mnemonicList.AddMnemonic(paraNumMnemonic);

                    day = paraData.OffMonth.ToString();
                    // With on duration, the month is replaced rather than added to: OffMonth 3
                    // with a duration of 10 gives " 10". With option 1 and OffDay 20 it gives "3
                    // 20", and with EOM it gives "3 0".
                    if (paraData.IsSpecifyOnDurationChecked)
                    {
                        //Add On Specified Duration for On Duration
                        day = " " + paraData.SpecifyOnDurationValue.ToString();
                    }
                    else if (paraData.OffSettingsDayOption == 1)
                    {
                        //Add Off Day for Date
                        day = day + " " + paraData.OffDay.ToString();
                    }
                    else if (paraData.OffSettingsDayOption == 2)
                    {
                        //Add Off day and DOW for DOW
                        day = day + " " + DateOfWeekNumber(paraData.OffDayOfWeekNumber) + DateOfWeekString(paraData.OffDayOfWeekString);
                    }
                    else
                        day = day + " 0";

                    paraNumMnemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, day);
                    mnemonicList.AddMnemonic(paraNumMnemonic);

                    paraCount++;
                }
            }            

            return true;
        }

        /// <summary>
        /// Operands 2 and 4 give 1, operand 1 gives 3, and every other slot gives 0.
        /// </summary>
        public override int GetRawMonitorType(int operandIndex, string allocationNumber)
        {
            switch (operandIndex)
            {
                case 2:
                case 4: return 1;
                case 1: return 3;
                default: return 0;
            }
        }

        /// <summary>
        /// S1 is a word operand, S2 and D1 accept any data type, and slots 0 and 3 report unknown.
        /// </summary>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1: return EnumDataTypes.Word;
                case 2: return EnumDataTypes.AllDataTypes;
                case 4: return EnumDataTypes.AllDataTypes;
            }

            return EnumDataTypes.DataTypeUnknown;
        }

        public override int GetNumberOfOcupiedOperands(int operandIndex, ISymbolTable symbolTable)
        {
            switch (operandIndex)
            {
                // Operand 3 holding "5" gives 4 × 5 = 20. Convert.ToInt32 returns 0 for a null
                // string and throws FormatException for text that is not a number.
                case 1: return DRSize * Convert.ToInt32(this.GetOperand(3).AllocationNumber);//Starting Address for YEAR Dataregister which consist of 4 words
                case 2://clock hour
                case 3://parameter numbers
                case 4://starting addr
                    return 1;
            };

            return 0;
        }

        /// <summary>
        /// Slots 0 and 3, and any index past 4, are not edited in place.
        /// </summary>
        public override bool CanEditWithoutEditDialog(int operandIndex)
        {
            switch (operandIndex)
            {
                case 1:
                case 2:
                case 4:
                    return true;
            }

            return false;
        }

        public override bool IsOperandEditable(int operandIndex)
        {
            // Only slots 0 and 3 are locked; every other index is reported editable.
            if (operandIndex == 0 || operandIndex == 3)
                return false;

            return true;
        }

        /// <summary>
        /// Values 0 to 6 map to Sun to Sat in DayOfWeek order; any other value gives an empty
        /// string.
        /// </summary>
        public String DateOfWeekString(int value)
        {
            var dowval = string.Empty;
            switch (value)
            {
               
                case 0:
                    dowval = "Sun";
                    break;
                case 1:
                    dowval = "Mon";
                    break;
                case 2:
                    dowval = "Tue";
                    break;
                case 3:
                    dowval = "Wed";
                    break;
                case 4:
                    dowval = "Thu";
                    break;
                case 5:
                    dowval = "Fri";
                    break;
                case 6:
                    dowval = "Sat";
                    break;
            }

            return dowval;
        }
        
        /// <summary>
        /// Values 1 to 5 give ordinals and 6 gives "Last", each followed by a space. Any other
        /// value gives a lone space, so month 5 with Monday is written as "5  Mon".
        /// </summary>
        public String DateOfWeekNumber(int value)
        {
            var doWNum = string.Empty;
            switch (value)
            {
                case 1:
                    doWNum = "1st";
                    break;
                case 2:
                    doWNum = "2nd";
                    break;
                case 3:
                    doWNum = "3rd";
                    break;
                case 4:
                    doWNum = "4th";
                    break;
                case 5:
                    doWNum = "5th";
                    break;
                case 6:
                    doWNum = "Last";
                    break;

            }
            return doWNum + " ";
        }

        #endregion
    }
   
}
