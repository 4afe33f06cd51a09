using System;
using System.Collections.Generic;
using WindLDR.Globals.Enums;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.Constants;
using CommonInterfaces;

namespace CommonClasses.DataClasses.Instructions.AdvancedInstructions.WeekProgrammer
{
    /// <summary>
    /// This class handles getting and saving Week Data
    /// </summary>
    [Serializable]
    public class WeeklyTimerConfiguration :ITimerConfigurationData, CommonInterfaces.IRungElementConfiguration
    {

        /// <summary>
        /// collection of week parameter.
        /// </summary>
        private List<WeeklyParameter> weekParameterList;

        /// <summary>
        /// check whether the pulse output checkbox is checked or not.
        /// </summary>
        private bool isPulseOutputChecked;

        /// <summary>
        /// check whether the data register checkbox is checked or not.
        /// </summary>
        private bool isDataRegisterCheck;

        /// <summary>
        /// Gets or sets week parameter list.
        /// </summary>
        public List<WeeklyParameter> WeekParameterList
        {
            get { return weekParameterList; }
            set { weekParameterList = value; }
        }

        /// <summary>
        /// Initializes a new instance of the WeeklyTimerConfiguration class.
        /// </summary>
        public WeeklyTimerConfiguration()
        {
            // The parameterless constructor starts with an empty list, so DeepClone can add items
            // to it directly.
            weekParameterList = new List<WeeklyParameter>();
        }

        /// <summary>
        /// Initializes a new instance of the WeeklyTimerConfiguration class.
        /// </summary>
        /// <param name="weekData">Week Data.</param>
        public WeeklyTimerConfiguration(List<WeeklyParameter> weekData)
        {
            // The caller's list is kept as is and not copied, so later changes on either side are
            // seen by both.
            weekParameterList = weekData;
        }

        /// <summary>
        /// Gets parameter data from week parameter list.
        /// </summary>
        /// <returns>return week parameter data.</returns>
        public List<WeeklyParameter> GetParameterData()
        {
            return weekParameterList;
        }

        /// <summary>
        /// Store parameter data to week parameter list.
        /// </summary>
        /// <param name="parameterData"></param>
        public void SetParameterList(List<WeeklyParameter> parameterData)
        {
            // Contents are copied into the list this object already holds, so any outside
            // reference to that list sees the new items. The items themselves are shared with the
            // caller.
            weekParameterList.Clear();
            foreach (WeeklyParameter param in parameterData)
                weekParameterList.Add(param);
        }

        /// <summary>
        /// Gets or sets pulse output is checked or not.
        /// </summary>
        public bool IsPulseOutChecked
        {
            get { return isPulseOutputChecked; }
            set { isPulseOutputChecked = value; }
        }

        /// <summary>
        /// Gets or sets data register checked or not.
        /// </summary>
        public bool IsDataRegisterCheck
        {
            get { return isDataRegisterCheck; }
            set { isDataRegisterCheck = value; }
        }

        /// <summary>
        /// Gets the number of parameter tabs.
        /// </summary>
        public int NumberOfParameterTabs
        {
            get { return GetParameterData().Count; }
        }

        public IRungElementConfiguration DeepClone()
        {
            WeeklyTimerConfiguration deepClone = new WeeklyTimerConfiguration();
            deepClone.IsDataRegisterCheck = this.IsDataRegisterCheck;
            deepClone.IsPulseOutChecked = this.IsPulseOutChecked;
            foreach (WeeklyParameter item in this.weekParameterList)
            {
                // Each parameter is copied member by member. Any reference-type fields inside a
                // parameter still point to the same objects as the original.
                deepClone.WeekParameterList.Add(item.MemberwiseClone());
            }
            return deepClone;
        }
    }
}
