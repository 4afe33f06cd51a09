/*
 * Reads and writes the weekly timer's parameter list, called by the TimerInstructionSerializer
 * base after its two boolean flags. The data-register flag is stored again here as an Int32,
 * followed by a count of parameters. Each parameter holds a length-prefixed name, a list of on
 * days, an on time, a list of off days and an off time. Times are stored as the decimal string of
 * their tick count, prefixed by that string's length, and the read side parses them back with
 * Int64.Parse.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WindLDR.Globals;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions;
using WindLDR.Serialization;
using CommonInterfaces;

namespace Serialization.Instructions.AdvancedInstructions.TimerInstructions
{
    using CommonClasses.DataClasses;

    using CommonClasses.DataClasses.Instructions.AdvancedInstructions.WeekProgrammer;
    using ConfigurationData = CommonClasses.DataClasses.Instructions.AdvancedInstructions.WeekProgrammer;

    class WeeklyTimerSerializer : TimerInstructionSerializer
    {
        /// <summary>
        /// Constructor of class
        /// </summary>
        /// <param name="symbolTable">reference of SymbolTable</param>
        public WeeklyTimerSerializer(ISymbolTable symbolTable, int ladderFileVersion)
            : base(symbolTable, ladderFileVersion)
        {
        }

        /// <summary>
        /// Reads the weekly parameter data
        /// </summary>
        protected override ITimerConfigurationData ReadParameterData(int coilType, BinaryReader binaryReader, ITimerConfigurationData timerConfiguration)
        {
            ConfigurationData.WeeklyTimerConfiguration innerWeeklyTimer = null;

            #region VersionControl
            if (timerConfiguration == null)
            {
                // A null configuration from the caller is replaced by a new weekly configuration,
                // which is what gets filled and returned.
                timerConfiguration = new ConfigurationData.WeeklyTimerConfiguration();
            }

            innerWeeklyTimer = timerConfiguration as ConfigurationData.WeeklyTimerConfiguration;

            int dataRegister = binaryReader.ReadInt32();
            // Only the value 1 sets the flag; 0 or any other value leaves whatever the base
            // already read from its own boolean.
            if (dataRegister == 1)
                innerWeeklyTimer.IsDataRegisterCheck = true;
            #endregion

            int parameterCount = binaryReader.ReadInt32();
            for (int i = 0; i < parameterCount; i++)
            {
                #region VersionControl
                WeeklyParameter weeklyParameterData = new WeeklyParameter();

                // Each string is preceded by its Int32 length, which is passed to
                // LadderSerialiser.ReadString.
                int parameterNameLength = binaryReader.ReadInt32();
                string parameterName = LadderSerialiser.ReadString(binaryReader, parameterNameLength);
                weeklyParameterData.ParameterName = parameterName;

                {
                    int onProgramSettingCount = binaryReader.ReadInt32();
                    for (int j = 0; j < onProgramSettingCount; j++)
                    {
                        int tempLenthVal = binaryReader.ReadInt32();
                        string day = LadderSerialiser.ReadString(binaryReader, tempLenthVal);
                        // The day list is created only when at least one day is stored, so with a
                        // count of 0 it is left as the new WeeklyParameter had it.
                        if (weeklyParameterData.OnSettingDay == null)
                            weeklyParameterData.OnSettingDay = new List<string>();

                        weeklyParameterData.OnSettingDay.Add(day);
                    }
                }

                {
                    int tempLenthVal = binaryReader.ReadInt32();
                    // For example, an on time of 08:30 is 306000000000 ticks, stored as the
                    // 12-character string "306000000000" after the length 12; a non-numeric string
                    // makes Int64.Parse throw FormatException.
                    TimeSpan time = new TimeSpan(Int64.Parse(LadderSerialiser.ReadString(binaryReader, tempLenthVal)));

                    weeklyParameterData.OnSettingTime = time;
                }

                {
                    int OFFSettingCount = binaryReader.ReadInt32();
                    for (int j = 0; j < OFFSettingCount; j++)
                    {
                        int tempLenthVal = binaryReader.ReadInt32();
                        string day = LadderSerialiser.ReadString(binaryReader, tempLenthVal);
                        if (weeklyParameterData.OFFSettingDay == null)
                            weeklyParameterData.OFFSettingDay = new List<string>();

                        weeklyParameterData.OFFSettingDay.Add(day);
                    }
                }

                {
                    int tempLenthVal = binaryReader.ReadInt32();
                    TimeSpan time = new TimeSpan(Int64.Parse(LadderSerialiser.ReadString(binaryReader, tempLenthVal)));

                    weeklyParameterData.OFFSettingTime = time;
                }
                #endregion

                // Parameters are appended to the existing WeekParameterList, so a configuration
                // passed in with entries keeps them ahead of the ones read.
                innerWeeklyTimer.WeekParameterList.Add(weeklyParameterData);
            }

            return timerConfiguration;
        }

        /// <summary>
        /// Writes weekly parameter data to buffer
        /// </summary>
        protected override void WriteParameterData(DataBuffer buffer, ITimerConfigurationData timerConfiguration)
        {
            // Expects a WeeklyTimerConfiguration whose parameters have non-null on and off day
            // lists, since their counts are read directly.
            ConfigurationData.WeeklyTimerConfiguration innerWeeklyTimer = timerConfiguration as ConfigurationData.WeeklyTimerConfiguration;

            // True is written as 1 and false as 0, matching the check in ReadParameterData.
            int dataRegister = (innerWeeklyTimer.IsDataRegisterCheck == true ? 1 : 0);
            buffer.Add(dataRegister);

            int parameterCount = innerWeeklyTimer.WeekParameterList.Count;
            buffer.Add(parameterCount);

            foreach (WeeklyParameter weeklyPara in innerWeeklyTimer.WeekParameterList)
            {
                buffer.Add(weeklyPara.ParameterName.Length);
                buffer.Add(weeklyPara.ParameterName);

                buffer.Add(weeklyPara.OnSettingDay.Count);
                foreach (string str in weeklyPara.OnSettingDay)
                {
                    buffer.Add(str.Length);
                    buffer.Add(str);
                }
                // The length written is the character count of the tick string, which the reader
                // uses to know how much to read.
                buffer.Add(weeklyPara.OnSettingTime.Ticks.ToString().Length);
                buffer.Add((weeklyPara.OnSettingTime.Ticks.ToString()));

                buffer.Add(weeklyPara.OFFSettingDay.Count);
                foreach (string str in weeklyPara.OFFSettingDay)
                {
                    buffer.Add(str.Length);
                    buffer.Add(str);
                }
                buffer.Add(weeklyPara.OFFSettingTime.Ticks.ToString().Length);
                buffer.Add((weeklyPara.OFFSettingTime.Ticks.ToString()));
            }
        }
    }
}
