using System;
using System.Collections.Generic;
using CommonInterfaces;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    ///  Configuration for Pulse Ramp Instruction
    /// </summary>
    [Serializable]
    public class ARAMPConfiguration : IRungElementConfiguration
    {
        /// <summary>
        /// Operation Mode
        /// </summary>
        private int operationMode = 0;

        /// <summary>
        /// Reversible Control enabled status
        /// </summary>
        private int reversibleControlEnabled = 0;

        /// <summary>
        /// Ramp table setting settings
        /// </summary>
        private SortedList<int, RampTableSetting> rampTableSettingList = new SortedList<int, RampTableSetting>();

        /// <summary>
        /// Number of Steps
        /// </summary>
        private int noOfSteps = 1;

        /// <summary>
        /// Max number of steps
        /// </summary>
        private int maxNoOfSteps = 18;

        /// <summary>
        /// Start Step Number
        /// </summary>
        private int startStepNo = 1;

        /// <summary>
        /// Interrupt Step Number
        /// </summary>
        private int interruptStepNo = 1;

        /// <summary>
        /// Constructor
        /// </summary>
        public ARAMPConfiguration() { }

        /// <summary>
        /// Gets Ramp Table Setting List
        /// </summary>
        /// <returns>SortedList of Ramp Table Setting</returns>
        public SortedList<int, RampTableSetting> GetRampTableSettingList()
        {
            // This returns the live list rather than a copy, so callers that change it change this
            // configuration.
            return rampTableSettingList;
        }

        /// <summary>
        /// Sets Ramp Table Setting List
        /// </summary>
        /// <param name="parameterDataList">SortedList of Ramp Table Setting</param>
        public void SetRampTableSettingList(SortedList<int, RampTableSetting> parameterDataList)
        {
            // The old list, unless it is the same list being passed back, is cleared and then replaced,
            // so anyone else holding a reference to the old list sees it emptied. The passed list is
            // stored as-is and is not copied.
            if (!ReferenceEquals(rampTableSettingList, parameterDataList))
                rampTableSettingList.Clear();
            rampTableSettingList = parameterDataList;
        }

        /// <summary>
        /// Creates a Deep Copy of <see cref="ARAMPConfiguration"/> object
        /// </summary>
        /// <returns>A Deep Copy of <see cref="ARAMPConfiguration"/> object</returns>
        public IRungElementConfiguration DeepClone()
        {
            ARAMPConfiguration configCloned = new ARAMPConfiguration();
            configCloned.operationMode = this.operationMode;
            configCloned.reversibleControlEnabled = this.reversibleControlEnabled;
            configCloned.noOfSteps = this.noOfSteps;
            configCloned.interruptStepNo = this.interruptStepNo;
            configCloned.startStepNo = this.startStepNo;
            configCloned.maxNoOfSteps = this.maxNoOfSteps;

            // Each step is cloned, so editing the copy never changes the table of the original.
            foreach (KeyValuePair<int, RampTableSetting> keyValuePair in rampTableSettingList)
                {
                    configCloned.rampTableSettingList.Add(keyValuePair.Key, keyValuePair.Value.DeepClone());
                }

            return configCloned;
        }

        /// <summary>
        /// Gets or sets Operation Mode
        /// </summary>
        public int OperationMode
        {
            get { return operationMode; }
            set { operationMode = value; }
        }

        /// <summary>
        /// Gets or sets Number of Steps
        /// </summary>
        public int NoOfSteps
        {
            get { return noOfSteps; }
            set { noOfSteps = value; }
        }

        /// <summary>
        /// Gets or sets Start Step No
        /// </summary>
        public int StartStepNo
        {
            get { return startStepNo; }
            set { startStepNo = value; }
        }

        /// <summary>
        /// Gets or sets Interrupt Step
        /// </summary>
        public int InterruptStepNo
        {
            get { return interruptStepNo; }
            set { interruptStepNo = value; }
        }

        /// <summary>
        /// Gets or sets Reversible Control
        /// </summary>
        public int ReversibleControl
        {
            get { return reversibleControlEnabled; }
            set { reversibleControlEnabled = value; }
        }

        /// <summary>
        /// Gets or sets Max number of Steps
        /// </summary>
        public int MaxNoOfSteps
        {
            get { return maxNoOfSteps; }
            set { maxNoOfSteps = value; }
        }
    }

    /// <summary>
    ///  Ramp table Settings
    /// </summary>
    [Serializable]
    public class RampTableSetting
    {
        /// <summary>
        /// Control direction indicator
        /// </summary>
        private int controlDirection;

        /// <summary>
        /// Acceleration Deceleration Control indicator
        /// </summary>
        private int acceDecControl;

        /// <summary>
        /// Steady Pulse Frequency
        /// </summary>
        private int steadyPulsFreq = 100;

        /// <summary>
        /// Frequency Change Time
        /// </summary>
        private int freqChangeTime = 100;

        /// <summary>
        /// Next Step Number
        /// </summary>
        private int nextStepNo = 1;

        /// <summary>
        /// Preset Value
        /// </summary>
        private int presetValue = 100000000;

        /// <summary>
        /// Constructor
        /// </summary>
        public RampTableSetting()
        {
        }

        /// <summary>
        /// Creates deep copy of <see cref="RampTableSetting"/> object
        /// </summary>
        /// <returns>A new copy of <see cref="RampTableSetting"/> object</returns>
        public RampTableSetting DeepClone()
        {
            // All six fields are copied. A field added later must be added here too, or cloned
            // steps will silently reset it to its default.
            return new RampTableSetting
            {
                steadyPulsFreq = steadyPulsFreq,
                freqChangeTime = freqChangeTime,
                controlDirection = controlDirection,
                acceDecControl = acceDecControl,
                nextStepNo = nextStepNo,
                presetValue = presetValue
            };
        }

        /// <summary>
        /// Gets or sets Steady Pulse Frequency
        /// </summary>
        public int SteadyPulsFreq
        {
            get { return steadyPulsFreq; }
            set { steadyPulsFreq = value; }
        }

        /// <summary>
        /// Gets or sets Frequency Change Time
        /// </summary>
        public int FreqChangeTime
        {
            get { return freqChangeTime; }
            set { freqChangeTime = value; }
        }

        /// <summary>
        /// Gets or sets Control Direction
        /// </summary>
        public int ControlDirection
        {
            get { return controlDirection; }
            set { controlDirection = value; }
        }

        /// <summary>
        /// Gets or sets Acceleration Deceleration control
        /// </summary>
        public int AcceDecControl
        {
            get { return acceDecControl; }
            set { acceDecControl = value; }
        }

        /// <summary>
        /// Gets or sets Next Step Number
        /// </summary>
        public int NextStepNo
        {
            get { return nextStepNo; }
            set { nextStepNo = value; }
        }

        /// <summary>
        /// Gets or sets Preset Value
        /// </summary>
        public int PresetValue
        {
            get { return presetValue; }
            set { presetValue = value; }
        }
    }
}
