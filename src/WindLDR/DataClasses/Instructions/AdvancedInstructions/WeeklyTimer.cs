/*
 * Builds the weekly timer ladder instruction from three parts: a five-slot operand list whose
 * slots 1 to 4 are prompted S1, S2, S3 and D1, a WeeklyTimerConfiguration held as the rung element
 * configuration, and the mnemonic text written for it. AppendMnemonic writes the instruction
 * symbol and the operands, then hands the configuration to AppendWeekParameterMnemonic. That
 * method writes two flag lines and five lines per weekly parameter, and builds its day masks with
 * GetDayOfWeek. The operand query methods share one split: slots 1, 2 and 4 are typed and can be
 * edited in place, while slots 0 and 3 cannot be edited. The count reported for operand 1 grows
 * with the number of configured weekly parameters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using CommonClasses.DataClasses;
using CommonClasses.DataClasses.Instructions.AdvancedInstructions.WeekProgrammer;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Marked serializable, so every field of the instance, including weeklyTimerConfigurationData,
    /// is part of its serialized state.
    /// </summary>
    [Serializable()]
    public class WeeklyTimer : AdvancedInstruction
    {  
        /// <summary>
        /// Backs only the WeeklyTimerConfigurationData property; the mnemonic and operand methods
        /// read rungElementConfiguration, not this field.
        /// </summary>
        private WeeklyTimerConfiguration weeklyTimerConfigurationData;   
        #region Constructor

        public WeeklyTimer(Point startPosition) : base(startPosition)
        {
            // Replaces whatever operands the base set up with exactly five empty slots; slot 0 has
            // no prompt, and slots 1 to 4 are the S1, S2, S3 and D1 operands indexed by the other
            // methods.
            this.operandList.Clear();
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());
            this.operandList.Add(new OperandStruct());

            // The weekly timer takes no data type (its mnemonic has none).
            this.dataType = EnumDataTypes.NoDataType;

            // The end point is moved GetRungElementSize().Width to the right of the start point
            // and keeps the Y of the current end point, so it stays on the same row.
            this.endPosition = new Point(this.GetStartPosition(0).X + this.GetRungElementSize().Width, this.GetEndPosition(0).Y);
            WeeklyTimerConfiguration weeklyTimerConfig = new WeeklyTimerConfiguration();
            
            coilType = EnumCoilSimpleTypes.AdvDataShift;
            // If the new configuration already reports parameter entries, it is rebuilt from that
            // list. If the list is empty, it is replaced by another empty instance. If the list is
            // null, the first instance is kept.
            if (weeklyTimerConfig.GetParameterData() != null)
            {
                if (weeklyTimerConfig.GetParameterData().Count > 0)
                    weeklyTimerConfig = new WeeklyTimerConfiguration(weeklyTimerConfig.GetParameterData());
                else
                    weeklyTimerConfig = new WeeklyTimerConfiguration();
            }
            // A new weekly timer holds its (empty) configuration, as the yearly timer does: the file
            // reads one back for every weekly timer, and one written without it did not open.
            this.rungElementConfiguration = weeklyTimerConfig;
            // Runs last, after coilType, dataType and the configuration have been assigned.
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
        /// Writes the symbol and then operands 1, 2, 4 and 3 in that order, so D1 comes before S3
        /// in the list; every line is placed at the element's start position.
        /// </summary>
        public override bool AppendMnemonic(IMnemonicList mnemonicList, string LODInstruction)
        {
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), this.GetMnemonicSymbol()));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(1).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(2).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(4).AllocationNumber));
            mnemonicList.AddMnemonic(new Mnemonic(this.GetStartPosition(0), string.Empty, this.GetOperand(3).AllocationNumber));

            // The as cast gives null for any other configuration type, and
            // AppendWeekParameterMnemonic reads the configuration's properties without a check, so
            // this relies on a WeeklyTimerConfiguration having been stored.
            WeeklyTimerConfiguration weekTimerConfiguration1 = this.rungElementConfiguration as WeeklyTimerConfiguration;
            this.AppendWeekParameterMnemonic(mnemonicList, weekTimerConfiguration1);           

            return true;
        }

        /// <summary>
        /// Writes "Data Register  Yes/No" and "Pulse Output  Yes/No". Then, for each weekly
        /// parameter, it writes a "Parameter n" line numbered from 1 with zero machine-code bytes,
        /// the ON day mask, On Time, the OFF day mask and Off Time. So n parameters give 2 + 5n
        /// lines.
        /// </summary>
        public void AppendWeekParameterMnemonic(IMnemonicList mnemonicList, WeeklyTimerConfiguration weeklyTimerConfiguration)
        {
            string time = string.Empty;
            string tmpMnemonic = string.Empty;
            tmpMnemonic = "Data Register  ";
            tmpMnemonic += weeklyTimerConfiguration.IsDataRegisterCheck ? "Yes" : "No";
            IMnemonic neMnemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, tmpMnemonic);
            mnemonicList.AddMnemonic(neMnemonic);

            tmpMnemonic = "Pulse Output  ";
            tmpMnemonic += weeklyTimerConfiguration.IsPulseOutChecked ? "Yes" : "No";
            IMnemonic viMnemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, tmpMnemonic);
            mnemonicList.AddMnemonic(viMnemonic);
            int countParameter = 0;
            foreach (WeeklyParameter weekData in weeklyTimerConfiguration.WeekParameterList)
            {
                countParameter++;
                IMnemonic paraMnemonic1 = new Mnemonic(this.GetStartPosition(0), string.Empty, "Parameter " + countParameter.ToString());
                paraMnemonic1.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(paraMnemonic1);

                StringBuilder DOW = null;
                string tmpDOW = "ON DoW: ";
                // GetDayOfWeek ignores the builder passed in and returns a new one, so DOW is
                // replaced on each call rather than added to.
                DOW = this.GetDayOfWeek(weekData.OnSettingDay, DOW);
                DOW.Insert(0, tmpDOW);
                IMnemonic DOWMnemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, DOW.ToString());
                mnemonicList.AddMnemonic(DOWMnemonic);

                // A setting of a whole day or more, such as 1.00:00:00, is written from TotalHours
                // with "00" added, giving "2400". Otherwise the time is formatted from its text:
                // 08:30:00 becomes "08 30 00", is cut to "08 30", and has its spaces removed,
                // giving "0830".
                if(weekData.OnSettingTime.Days > 0)
                {
                    time = weekData.OnSettingTime.TotalHours.ToString() + "00";
                }
                else
                    time = System.Text.RegularExpressions.Regex.Replace(weekData.OnSettingTime.ToString().Replace(':',' ').Substring(0, 5), @"\s+", "");

                time = "On Time: " + time;
                IMnemonic onTimeMnemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, time);
                mnemonicList.AddMnemonic(onTimeMnemonic);

                string tmp = "OFF DoW: ";
                DOW = this.GetDayOfWeek(weekData.OFFSettingDay, DOW);
                DOW.Insert(0, tmp);
                IMnemonic OFFDOWMnemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, DOW.ToString());
                mnemonicList.AddMnemonic(OFFDOWMnemonic);

                // The off time is formatted the same way as the on time, so 17:45:00 gives "1745"
                // and a full day gives "2400".
                if (weekData.OFFSettingTime.Days > 0)
                {
                    time = weekData.OFFSettingTime.TotalHours.ToString() + "00";
                }
                else
                    time = System.Text.RegularExpressions.Regex.Replace(weekData.OFFSettingTime.ToString().Replace(':', ' ').Substring(0, 5), @"\s+", "");

                time = "Off Time: " + time;
                IMnemonic offTimeMnemonic = new Mnemonic(this.GetStartPosition(0), string.Empty, time);
                mnemonicList.AddMnemonic(offTimeMnemonic);
            }
        }

        /// <summary>
        /// Builds a seven-character mask, Sunday first. Each day whose English DayOfWeek name, such
        /// as "Monday", is in the list gets its first letter; every other day gets "-". For
        /// example, {"Monday","Friday"} gives "-M---F-". Matching is exact and case-sensitive.
        /// Tuesday and Thursday both give "T", and Sunday and Saturday both give "S", so only
        /// position tells them apart.
        /// </summary>
        private StringBuilder GetDayOfWeek(List<string> DOWList, StringBuilder DOW)
        {
            DOW = new StringBuilder();

            for (int i = 0; i < 7; i++)
            {
                DayOfWeek day = (DayOfWeek)i;

                //Check if the list contains the day.
                if (DOWList.Contains(day.ToString()))
                {
                    //Get the 1st Character of the day, e.g. if MONDAY -> M
                    DOW.Append(day.ToString().Substring(0, 1));
                }
                else
                    DOW.Append("-");
            }

            return DOW;
        }

        /// <summary>
        /// Operands 2 and 4 give 1, operand 1 gives 3, and every other slot gives 0; YearlyTimer
        /// uses the same mapping.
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
                // Three per weekly parameter, so four parameters give 12. The direct cast throws
                // InvalidCastException if the configuration is of another type.
                case 1: return ((WeeklyTimerConfiguration)rungElementConfiguration).WeekParameterList.Count * 3;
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
            // Only slots 0 and 3 are locked; every other index, including ones past 4, is reported
            // editable.
            if (operandIndex == 0 || operandIndex == 3)
                return false;

            return true;
        }

        /// <summary>
        /// Adds nothing to the base processing.
        /// </summary>
        public override ICrossReferenceInformation ProcessRungElement(ISymbolTable symbolTable)
        {
            return base.ProcessRungElement(symbolTable);
        }

        #endregion

        #region Properties

        public WeeklyTimerConfiguration WeeklyTimerConfigurationData
        {
            get => weeklyTimerConfigurationData;
            set => weeklyTimerConfigurationData = value;
        }
        #endregion
    }
}
