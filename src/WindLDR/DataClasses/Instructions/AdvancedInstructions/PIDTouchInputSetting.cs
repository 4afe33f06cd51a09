/*
 * Holds one group of PIDTouch input settings: analog source choice, value ranges, alarm limits,
 * sampling period, PV range and type, module and node numbers, and a list of alarm entries. The
 * parameterless constructor sets defaults and asks the PLC-type helpers for the default high alarm
 * value and the first analog input address. The copy constructor and DeepClone both clone each
 * PIDTouchAlarmSettings entry instead of sharing it. PIDTouchAlarmSettings, declared alongside,
 * stores one alarm's type, value, hysteresis and delay.
 */
using System;
using System.Collections.Generic;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable()]
    public class PIDTouchInputSetting
    {
        #region Members

        bool analogInput = true;
        bool dataRregister;
        int cmbAnalogInput;
        int dataType;
        /// <summary>
        /// MaxValue and MinValue default to the full signed 16-bit range, 32767 down to -32768.
        /// </summary>
        int maxValue = 32767;
        int minValue = -32768;
        int highAlarmValue = 1000;
        int lowAlarmValue;
        double samplingPeriod = 0.12;
        int minValuePV=0;
        int maxValuePV = 1000;
        int dataTypeForPV = 0;
        int moduleTypeForInputTab=0;
        bool isHysteresisDecimal = false;
        bool isAlarmValueDecimal;
        string signalType = string.Empty;
        /// <summary>
        /// The initializer creates an empty list. The parameterless constructor replaces it with
        /// four default entries, and the copy constructor fills it from the source, so a null
        /// source leaves it empty.
        /// </summary>
        List<PIDTouchAlarmSettings> objPIDTouchAlarmSettings = new List<PIDTouchAlarmSettings>(6);
        int nodeNumberForInput = 0;
        #endregion


        #region Constructors

        /// <summary>
        /// Field initializers run before this body, which then resets the same defaults and adds
        /// the PLC-dependent ones, so changing a default means changing both places.
        /// </summary>
        public PIDTouchInputSetting()
        {
            analogInput = true;
            dataRregister = false;
            dataType = 0;
            this.maxValue = 32767;
            this.minValue = -32768;
            // When IsFC6ABrickCAN is true for the current PLC type, the high alarm defaults to 0
            // instead of 1000.
            if (GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType))
            {
                highAlarmValue = 0;
            }
            else
            {
                highAlarmValue = 1000;
            }
            lowAlarmValue = 0;
            samplingPeriod = 0.12;
            List<int> analogModuleSourceRange = PLCTypeDependentFunctionality.Instance.GetAnalogInputAddressRange(EnumModuleTypesOfAnalogInputForPIDs.CPUorHMIModule);
            // Picks the first address of the CPUorHMIModule analog input range and falls back to 0
            // when the range is empty; a range of [4, 5, 6] gives 4.
            cmbAnalogInput = 0 < analogModuleSourceRange.Count ? analogModuleSourceRange[0] : 0;
            dataTypeForPV = 0;
            moduleTypeForInputTab = 0;
            signalType = string.Empty;
            // Replaces the initializer's list with exactly four default alarm entries, each with
            // hysteresis 1.
            objPIDTouchAlarmSettings = new List<PIDTouchAlarmSettings>(4);
            for (int index = 0; index < 4; index++)
            {
                objPIDTouchAlarmSettings.Add(new PIDTouchAlarmSettings());
            }
            IsHysteresisDecimal = false;
        }

        public PIDTouchInputSetting(PIDTouchInputSetting pidTouchInputSetting)
        {
            // A null source skips the whole body, leaving the field-initializer defaults and an
            // empty alarm list; unlike the parameterless constructor, no PLC-type lookups run.
            if (pidTouchInputSetting != null)
            {
                analogInput = pidTouchInputSetting.analogInput;
                dataRregister = pidTouchInputSetting.dataRregister;
                dataType = pidTouchInputSetting.dataType;
                maxValue = pidTouchInputSetting.maxValue;
                minValue = pidTouchInputSetting.minValue;
                highAlarmValue = pidTouchInputSetting.highAlarmValue;
                lowAlarmValue = pidTouchInputSetting.lowAlarmValue;
                samplingPeriod = pidTouchInputSetting.samplingPeriod;
                cmbAnalogInput = pidTouchInputSetting.CmbAnalogInput;
                minValuePV = pidTouchInputSetting.minValuePV;
                maxValuePV = pidTouchInputSetting.maxValuePV;
                dataTypeForPV = pidTouchInputSetting.dataTypeForPV;
                moduleTypeForInputTab = pidTouchInputSetting.moduleTypeForInputTab;
                signalType = pidTouchInputSetting.signalType;
                this.nodeNumberForInput = pidTouchInputSetting.nodeNumberForInput;
                // Each alarm entry is deep-cloned, so later edits to either object's alarms do not
                // affect the other. The source's alarm list must not be null or the foreach
                // throws.
                objPIDTouchAlarmSettings.Clear();
                foreach (PIDTouchAlarmSettings pid in pidTouchInputSetting.PIDTouchAlarmSettingsList)
                {
                    PIDTouchAlarmSettings musDevice = pid.DeepClone();
                    objPIDTouchAlarmSettings.Add(musDevice);
                }
                IsHysteresisDecimal = pidTouchInputSetting.IsHysteresisDecimal;
            }
        }

        #endregion

        public PIDTouchInputSetting DeepClone()
        {
            // Starts from the parameterless constructor, so PLC-type defaults and four alarm
            // entries are created first and then overwritten. The alarm list is cleared before
            // cloning so the result holds only the source's entries, not those four plus the
            // source's.
            PIDTouchInputSetting objInputSetting = new PIDTouchInputSetting();
            objInputSetting.AnalogInput = this.AnalogInput;
            objInputSetting.DataRregister = this.DataRregister;
            objInputSetting.DataType = this.DataType;
            objInputSetting.HighAlarmValue = this.HighAlarmValue;
            objInputSetting.LowAlarmValue = this.LowAlarmValue;
            objInputSetting.MaxValue = this.MaxValue;
            objInputSetting.MinValue = this.MinValue;
            objInputSetting.SamplingPeriod = this.SamplingPeriod;
            objInputSetting.cmbAnalogInput = this.cmbAnalogInput;
            objInputSetting.minValuePV = this.minValuePV;
            objInputSetting.maxValuePV = this.maxValuePV;
            objInputSetting.dataTypeForPV = this.dataTypeForPV;
            objInputSetting.nodeNumberForInput = this.nodeNumberForInput;
            objInputSetting.moduleTypeForInputTab = this.moduleTypeForInputTab;
            objInputSetting.objPIDTouchAlarmSettings.Clear();
            foreach (PIDTouchAlarmSettings alarmSetting in objPIDTouchAlarmSettings)
            {
                objInputSetting.objPIDTouchAlarmSettings.Add(alarmSetting.DeepClone());
            }
            objInputSetting.IsHysteresisDecimal = this.isHysteresisDecimal;
            objInputSetting.signalType = this.signalType;
            return objInputSetting;
        }

        #region Properties
        public bool IsAlarmValueDecimal
        {
            get { return isAlarmValueDecimal; }
            set { isAlarmValueDecimal = value; }
        }
        public bool IsHysteresisDecimal
        {
            get { return isHysteresisDecimal; }
            set { isHysteresisDecimal = value; }
        }
        public bool AnalogInput
        {
            get
            {
                return analogInput;
            }
            set
            {
                analogInput = value;
            }
        }

        /// <summary>
        /// This Member Indicates whether Data Register is chosen for the Analog switch.
        /// </summary>
        public bool DataRregister
        {
            get
            {
                return dataRregister;
            }
            set
            {
                dataRregister = value;
            }
        }

        /// <summary>
        /// This Property returns/sets the index of the Combobox(source within ann input module) which is selected.
        /// </summary>
        public int CmbAnalogInput
        {
            get
            {
                return cmbAnalogInput;
            }
            set
            {
                cmbAnalogInput = value;
            }
        }
        /// <summary>
        /// This Property returns/sets the index of the Combobox(Data Type) which is selected.
        /// </summary>
        public int DataType
        {
            get
            {
                return dataType;
            }
            set
            {
                dataType = value;
            }
        }
        /// <summary>
        /// This property returns/sets the maximum value for the output.
        /// </summary>
        public int MaxValue
        {
            get
            {
                return maxValue;
            }
            set
            {
                maxValue = value;
            }
        }
        /// <summary>
        /// This property returns/sets the MinValue for the output.
        /// </summary>
        public int MinValue
        {
            get
            {
                return minValue;
            }
            set
            {
                minValue = value;
            }
        }
        /// <summary>
        /// This property returns/sets the highAlarmValue for the output.
        /// </summary>
        public int HighAlarmValue
        {
            get
            {
                return highAlarmValue;
            }
            set
            {
                highAlarmValue = value;
            }
        }
        /// <summary>
        /// This property returns/sets the lowAlarmValue for the output.
        /// </summary>
        public int LowAlarmValue
        {
            get
            {
                return lowAlarmValue;
            }
            set
            {
                lowAlarmValue = value;
            }
        }
        /// <summary>
        /// This property returns/sets the samplingPeriod for the output.
        /// </summary>
        public double SamplingPeriod
        {
            get
            {
                return samplingPeriod;
            }
            set
            {
                samplingPeriod = value;
            }
        }
        public int MinValuePV
        {
            get
            {
                return minValuePV;
            }
            set
            {
                minValuePV = value;
            }
        }
        public int MaxValuePV
        {
            get
            {
                return maxValuePV;
            }
            set
            {
                maxValuePV = value;
            }
        }
        public int DataTypeForPV
        {
            get
            {
                return dataTypeForPV;
            }
            set
            {
                dataTypeForPV = value;
            }
        }

        /// <summary>
        /// The setter stores the given list itself, so the caller and this object share it; the
        /// copy constructor and DeepClone build an independent list.
        /// </summary>
        public List<PIDTouchAlarmSettings> PIDTouchAlarmSettingsList
        {
            get { return objPIDTouchAlarmSettings; }
            set { objPIDTouchAlarmSettings = value; }

        }
        public int ModuleTypeForInputTab
        {
            get
            {
                return moduleTypeForInputTab;
            }
            set
            {
                moduleTypeForInputTab = value;
            }
        }
        public string SignalType
        {
            get { return signalType; }
            set { signalType = value; }
        }
        public int NodeNumberForInput
        {
            get
            {
                return nodeNumberForInput;
            }
            set
            {
                nodeNumberForInput = value;
            }
        }
        #endregion
    }
        /// <summary>
        /// One alarm entry made of four integers; hysteresis defaults to 1 and the other three to
        /// 0.
        /// </summary>
        [Serializable()]
        public class PIDTouchAlarmSettings
        {
            int pIDTouchAlarmType;
            int pIDTouchAlarmValue;
            int pIDTouchHysteresis = 1;
            int pIDTouchDelay;
            public int PIDTouchAlarmType
            {
                get { return pIDTouchAlarmType; }
                set { pIDTouchAlarmType = value; }

            }
            public int PIDTouchAlarmValue
            {
                get { return pIDTouchAlarmValue; }
                set { pIDTouchAlarmValue = value; }
            }
            public int PIDTouchHysteresis
            {
                get { return pIDTouchHysteresis; }
                set { pIDTouchHysteresis = value; }
            }
            public int PIDTouchDelay
            {
                get { return pIDTouchDelay; }
                set { pIDTouchDelay = value; }
            }
            public PIDTouchAlarmSettings()
            {
                pIDTouchAlarmType = 0;
                pIDTouchAlarmValue = 0;
                pIDTouchHysteresis = 1;
                pIDTouchDelay = 0;
            }
            /// <summary>
            /// Copies the four values from another entry; passing null throws
            /// NullReferenceException.
            /// </summary>
            public PIDTouchAlarmSettings(PIDTouchAlarmSettings pIDTouchAlarmSettings)
            {
                PIDTouchAlarmType = pIDTouchAlarmSettings.pIDTouchAlarmType;
                PIDTouchAlarmValue = pIDTouchAlarmSettings.pIDTouchAlarmValue;
                PIDTouchHysteresis = pIDTouchAlarmSettings.pIDTouchHysteresis;
                PIDTouchDelay = pIDTouchAlarmSettings.pIDTouchDelay;
            }
            /// <summary>
            /// Runs the parameterless constructor, then overwrites its defaults through the object
            /// initializer, giving an entry with the same four values.
            /// </summary>
            public PIDTouchAlarmSettings DeepClone()
            {
                return new PIDTouchAlarmSettings()
                {
                    pIDTouchAlarmType = this.PIDTouchAlarmType,
                    pIDTouchAlarmValue = this.PIDTouchAlarmValue,
                    pIDTouchHysteresis = this.PIDTouchHysteresis,
                    pIDTouchDelay = this.PIDTouchDelay
                };
            }
        }
}
