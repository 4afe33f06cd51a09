using System;
using System.Collections.Generic;
using WindLDR.Globals.Enums;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Structures;
using CommonInterfaces;

namespace CommonClasses.DataClasses.Instructions.AdvancedInstructions.WeekProgrammer
{
    /// <summary>
    /// This class deals with handling year data.
    /// </summary>
    [Serializable]
    public class YearlyTimerConfiguration :ITimerConfigurationData, CommonInterfaces.IRungElementConfiguration
    {

        /// <summary>
        /// Indicates whether the pulse output is checked.
        /// </summary>
        private bool isPulseOutputChecked;

        /// <summary>
        /// Indicates whether the data register is checked.
        /// </summary>
        private bool isDataRegisterCheck;

        /// <summary>
        /// List of year parameters
        /// </summary>
        private List<YearParameters> parameterList = new List<YearParameters>();

        /// <summary>
        /// Initializes a new instance of the YearlyTimerConfiguration class.
        /// </summary>
        public YearlyTimerConfiguration()
        {
        }

        /// <summary>
        /// Gets parameter from paramter list.
        /// </summary>
        /// <returns>Year Parameters.</returns>
        public List<YearParameters> GetParameterData()
        {
            return parameterList;
        }

        public IRungElementConfiguration DeepClone()
        {
            // The parameterless constructor leaves the parameter list empty, so the clone starts
            // with no items before the copies are added.
            YearlyTimerConfiguration deepClone = new YearlyTimerConfiguration();
            deepClone.IsDataRegisterCheck = this.IsDataRegisterCheck;
            deepClone.IsPulseOutChecked = this.IsPulseOutChecked;
            foreach (YearParameters item in this.parameterList)
            {
                // Each year parameter is copied member by member, so any nested reference fields
                // are shared with the source.
                deepClone.parameterList.Add(item.MemberwiseClone());
            }
            return deepClone;
        }

        /// <summary>
        /// Stores parameters in paramter lists.
        /// </summary>
        /// <param name="parameterData">Year Parameters.</param>
        public void SetParameterList(List<YearParameters> parameterData)
        {
            // The existing list is reused rather than replaced, so GetParameterData callers keep a
            // live view of it.
            parameterList.Clear();
            foreach (YearParameters param in parameterData)
                parameterList.Add(param);
        }

        /// <summary>
        /// Gets or sets whether pulse output is checked.
        /// </summary>
        public bool IsPulseOutChecked
        {
            get { return isPulseOutputChecked; }
            set { isPulseOutputChecked = value; }
        }

        /// <summary>
        /// Gets or sets whether data register is checked.
        /// </summary>
        public bool IsDataRegisterCheck
        {
            get { return isDataRegisterCheck; }
            set { isDataRegisterCheck = value; }
        }

        /// <summary>
        /// Gest number of parameter tabs.
        /// </summary>
        public int NumberOfParameterTabs
        {
            get { return GetParameterData().Count; }
        }
    }
}
