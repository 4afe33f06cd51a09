/*
 * Reads and writes the yearly timer's parameter entries, called by the TimerInstructionSerializer
 * base after its two boolean flags. Write emits a one-byte entry count and then, for each entry,
 * booleans via WriteBoolean and integers via WriteInteger in a fixed order; Read mirrors that
 * order. Ladder files older than version 161 stored the on and off day options as one-byte
 * booleans, so Read converts them to the integer option form. Write always uses the integer form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WindLDR.Globals;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using CommonInterfaces;
using CommonClasses.DataClasses.Instructions.AdvancedInstructions.WeekProgrammer;
using CommonClasses.DataClasses;

namespace Serialization.Instructions.AdvancedInstructions.TimerInstructions
{
    class YearlyTimerSerializer : TimerInstructionSerializer
    {
        /// <summary>
        /// Constructor of YearlyTimerSerializer
        /// </summary>
        /// <param name="symbolTable">reference of symbol table</param>
        public YearlyTimerSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        {
        }

        /// <summary>
        /// Writes Yearly parameter data to buffer
        /// </summary>
        protected override void WriteParameterData(DataBuffer buffer, ITimerConfigurationData timerConfiguration)
        {
            YearlyTimerConfiguration _yearlyTimerConfiguration = timerConfiguration as YearlyTimerConfiguration;
            // When the configuration is not a YearlyTimerConfiguration, nothing at all is written,
            // not even the count.
            if (_yearlyTimerConfiguration != null)
            {
                List<YearParameters> yearParameters = _yearlyTimerConfiguration.GetParameterData();
                // Convert.ToByte throws OverflowException above 255, so at most 255 entries can be
                // written.
                byte numberOfParameters = Convert.ToByte(yearParameters.Count);
                buffer.Add(numberOfParameters);

                foreach (YearParameters yearParameter in yearParameters)
                {
                    // WriteBoolean stores Convert.ToByte of the value, one byte of 1 or 0, which
                    // BinaryReader.ReadBoolean reads back.
                    WriteBoolean(buffer, yearParameter.IsMonthly);
                    WriteBoolean(buffer, yearParameter.IsYearly);

                    WriteInteger(buffer, yearParameter.OnYear);
                    WriteInteger(buffer, yearParameter.OnMonth);

                    WriteInteger(buffer, yearParameter.OnSettingsDayOption);
                    WriteInteger(buffer, yearParameter.OnDay);

                    WriteInteger(buffer, yearParameter.OnDayOfWeekString);
                    WriteInteger(buffer, yearParameter.OnDayOfWeekNumber);

                    WriteBoolean(buffer, yearParameter.IsSpecifyOnDurationChecked);
                    WriteInteger(buffer, yearParameter.SpecifyOnDurationValue);

                    WriteInteger(buffer, yearParameter.OffYear);
                    WriteInteger(buffer, yearParameter.OffMonth);

                    WriteInteger(buffer, yearParameter.OffSettingsDayOption);
                    WriteInteger(buffer, yearParameter.OffDay);
                    WriteInteger(buffer, yearParameter.OffDayOfWeekString);
                    WriteInteger(buffer, yearParameter.OffDayOfWeekNumber);
                }
            }
        }

        /// <summary>
        /// Read Yearly parameter data
        /// </summary>
        protected override ITimerConfigurationData ReadParameterData(int coilType, BinaryReader binaryReader, ITimerConfigurationData timerConfiguration)
        {
            // The count is read as a single byte before the type check, matching the byte written
            // by WriteParameterData.
            int numberOfParameters = binaryReader.ReadByte();
            YearlyTimerConfiguration _yearlyTimerConfiguration = timerConfiguration as YearlyTimerConfiguration;
            if (_yearlyTimerConfiguration != null)
            {
                // At version 161 or later each entry is 3 booleans and 13 Int32 values, 55 bytes.
                // Before 161 the two day options are booleans, giving 5 booleans and 11 Int32
                // values, 49 bytes.
                List<YearParameters> yearParameters = new List<YearParameters>(numberOfParameters);

                for (int parameterCount = 0; parameterCount < numberOfParameters; parameterCount++)
                {
                    YearParameters yearParameter = new YearParameters();

                    yearParameter.IsMonthly = ReadBoolean(binaryReader);
                    yearParameter.IsYearly = ReadBoolean(binaryReader);

                    yearParameter.OnYear = ReadInteger(binaryReader);
                    yearParameter.OnMonth = ReadInteger(binaryReader);

                    #region Version Control
                    // for older PM versions all code was compatible with beleow LadderFileVersion check, and OnSettingsDayOption and OffSettingsDayOption were  bool type for just 2 options
                    if (base.LadderFileVersion < 161)
                    {
                        #region OnSettingsDayOption
                        bool IsSpecifyOnDate = binaryReader.ReadBoolean();
                        // True maps to option 1 and false to option 2; for example, an older file
                        // with a zero byte here yields OnSettingsDayOption 2.
                        yearParameter.OnSettingsDayOption = (IsSpecifyOnDate == true) ? 1 : 2;
                        #endregion
                    }
                    else
                    {
                        // Version 161 and later store the option as a full Int32, the form
                        // WriteParameterData always writes.
                        yearParameter.OnSettingsDayOption = ReadInteger(binaryReader);
                    }
                    #endregion

                    yearParameter.OnDay = ReadInteger(binaryReader);

                    yearParameter.OnDayOfWeekString = ReadInteger(binaryReader);
                    yearParameter.OnDayOfWeekNumber = ReadInteger(binaryReader);

                    // The duration flag is one byte in every version; only the two day options
                    // vary with the file version.
                    yearParameter.IsSpecifyOnDurationChecked = ReadBoolean(binaryReader);
                    yearParameter.SpecifyOnDurationValue = ReadInteger(binaryReader);

                    yearParameter.OffYear = ReadInteger(binaryReader);
                    yearParameter.OffMonth = ReadInteger(binaryReader);

                    #region Version Control
                    // for older PM versions all code was compatible with beleow LadderFileVersion check, and OnSettingsDayOption and OffSettingsDayOption were  bool type for just 2 options
                    if (base.LadderFileVersion < 161)
                    {
                        #region OffSettingsDayOption
                        bool IsSpecifyOffDate = binaryReader.ReadBoolean();
                        // Same mapping as the on side: true gives 1, false gives 2.
                        yearParameter.OffSettingsDayOption = (IsSpecifyOffDate == true) ? 1 : 2;
                        #endregion
                    }
                    else
                    {
                        yearParameter.OffSettingsDayOption = ReadInteger(binaryReader);
                    }
                    #endregion

                    yearParameter.OffDay = ReadInteger(binaryReader);

                    yearParameter.OffDayOfWeekString = ReadInteger(binaryReader);
                    yearParameter.OffDayOfWeekNumber = ReadInteger(binaryReader);

                    yearParameters.Add(yearParameter);
                }

                // The rebuilt list replaces the configuration's parameters in one call after all
                // entries are read.
                _yearlyTimerConfiguration.SetParameterList(yearParameters);
            }

            // The same object passed in is returned, filled in place when it was a
            // YearlyTimerConfiguration.
            return timerConfiguration;
        }
    }
}
