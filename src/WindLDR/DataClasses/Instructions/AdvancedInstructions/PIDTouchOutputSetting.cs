/*
 * Holds the output-side settings of a PID instruction: the output target (analog output or data
 * register, device address, analog output selection, module type, data type, signal type, node
 * number), output scaling range, MV limits, manual-mode MV, rate of change, proportional band
 * offset and control period. The parameterless constructor takes cmbAnalogOutput from the first
 * entry of the CPU-or-HMI analog output address range that the PLC-type service reports. It uses 0
 * when that list is empty, and every other default is a constant. The copy constructor and
 * DeepClone copy all nineteen fields into a new instance.
 */
using System;
using WindLDR.Globals.PLCTypeDependentFunctionalities;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Because the class is [Serializable], field-based serializers persist these private fields
    /// themselves, so a field rename or type change alters the stored form.
    /// </summary>
    [Serializable]
    public class PIDTouchOutputSetting
    {
        private string txtoutputDeviceAddress = string.Empty;
        /// <summary>
        /// analogOutput and dataRregisterOutput start as true and false, but the class never ties
        /// them together, so callers must keep them consistent.
        /// </summary>
        private bool analogOutput = true;
        private bool dataRregisterOutput = false;
        private int cmbAnalogOutput;
        /// <summary>
        /// 32767 and -32768 are the bounds of a signed 16-bit integer, so the default output range
        /// spans the whole Int16 range.
        /// </summary>
        private int maxValueOutput = 32767;
        private int minValueOutput = -32768;
        private int manipulatedVariableLimit;
        /// <summary>
        /// upperLimit defaults to 100 and lowerLimit to 0, and nothing here checks that lower stays
        /// at or below upper.
        /// </summary>
        private int upperLimit = 100;
        private int lowerLimit;
        private double manualModeOutputMV;
        private int outputMVRateOfChange = 100;
        private int proportionalBandOffset;
        private double controlPeriod = 3;
        /// <summary>
        /// The parameterless constructor never assigns minValueMV, maxValueMV or
        /// nodeNumberForOutput, so these initializers (0, 1000, 0) are their defaults.
        /// </summary>
        private int minValueMV;
        private int maxValueMV = 1000;
        private int moduleTypeForOutput = 0;
        private int dataTypeForOutput = 0;
        /// <summary>
        /// signalType and txtoutputDeviceAddress start as empty strings rather than null, so
        /// readers can use them without a null check unless a caller assigns null.
        /// </summary>
        private string signalType = string.Empty;
        private int nodeNumberForOutput = 0;

        public string TxtoutputDeviceAddress
        {
            get { return txtoutputDeviceAddress; }
            set { txtoutputDeviceAddress = value; }
        }

        public bool AnalogOutput
        {
            get { return analogOutput; }
            set { analogOutput = value; }
        }

        public bool DataRregisterOutput
        {
            get { return dataRregisterOutput; }
            set { dataRregisterOutput = value; }
        }

        public int CmbAnalogOutput
        {
            get { return cmbAnalogOutput; }
            set { cmbAnalogOutput = value; }
        }
        public int MaxValueOutput
        {
            get { return maxValueOutput; }
            set { maxValueOutput = value; }
        }
        public int MinValueOutput
        {
            get { return minValueOutput; }
            set { minValueOutput = value; }
        }
        public int ManipulatedVariableLimit
        {
            get { return manipulatedVariableLimit; }
            set { manipulatedVariableLimit = value; }
        }
        public int UpperLimit
        {
            get { return upperLimit; }
            set { upperLimit = value; }
        }
        public int LowerLimit
        {
            get { return lowerLimit; }
            set { lowerLimit = value; }
        }
        public double ManualModeOutputMV
        {
            get { return manualModeOutputMV; }
            set { manualModeOutputMV = value; }
        }
        public int OutputMVRateOfChange
        {
            get { return outputMVRateOfChange; }
            set { outputMVRateOfChange = value; }
        }
        public int ProportionalBandOffset
        {
            get { return proportionalBandOffset; }
            set { proportionalBandOffset = value; }
        }
        public double ControlPeriod
        {
            get { return controlPeriod; }
            set { controlPeriod = value; }
        }
        public int MinValueMV
        {
            get { return minValueMV; }
            set { minValueMV = value; }
        }
        public int MaxValueMV
        {
            get { return maxValueMV; }
            set { maxValueMV = value; }
        }
        public int ModuleTypeForOutput
        {
            get { return moduleTypeForOutput; }
            set { moduleTypeForOutput = value; }
        }

        public int DataTypeForOutput
        {
            get { return dataTypeForOutput; }
            set { dataTypeForOutput = value; }
        }


        public string SignalType
        {
            get { return signalType; }
            set { signalType = value; }
        }

        public int NodeNumberForOutput
        {
            get { return nodeNumberForOutput; }
            set { nodeNumberForOutput = value; }
        }
        /// <summary>
        /// Most assignments here repeat the field initializers; the only value computed at run time
        /// is cmbAnalogOutput.
        /// </summary>
        public PIDTouchOutputSetting()
        {
            //set the initial values
            txtoutputDeviceAddress = string.Empty;
            analogOutput = true;
            dataRregisterOutput = false;

            // Get the default value for the instruction
            var supportedAnalogOutputAddressRange = PLCTypeDependentFunctionality.Instance.GetAnalogOutputAddressRange(EnumModuleTypesOfAnalogOutputForPIDs.CPUorHMIModule);
            // If the range list is, for example, [a, b, c], the default selection is a; an empty
            // list gives 0 instead of an index error.
            cmbAnalogOutput = (supportedAnalogOutputAddressRange.Count > 0) ? supportedAnalogOutputAddressRange[0] : 0;
            maxValueOutput = 32767;
            minValueOutput = -32768;
            manipulatedVariableLimit = 0;
            upperLimit = 100;
            lowerLimit = 0;
            manualModeOutputMV = 0;
            outputMVRateOfChange = 100;
            proportionalBandOffset = 0;
            controlPeriod = 3;
            moduleTypeForOutput = 0;
            dataTypeForOutput = 0;
            signalType = string.Empty;
        }

        /// <summary>
        /// With a null source nothing is copied, so the result holds the field initializers;
        /// cmbAnalogOutput is then 0 rather than the first address from the PLC-type range.
        /// </summary>
        public PIDTouchOutputSetting(PIDTouchOutputSetting pIDTouchOutputSetting)
        {
            if (pIDTouchOutputSetting != null)
            {
                // Strings are copied by reference, which still gives an independent copy because
                // .NET strings are immutable.
                txtoutputDeviceAddress = pIDTouchOutputSetting.TxtoutputDeviceAddress;
                analogOutput = pIDTouchOutputSetting.analogOutput;
                dataRregisterOutput = pIDTouchOutputSetting.dataRregisterOutput;
                cmbAnalogOutput = pIDTouchOutputSetting.cmbAnalogOutput;
                maxValueOutput = pIDTouchOutputSetting.maxValueOutput;
                minValueOutput = pIDTouchOutputSetting.minValueOutput;
                manipulatedVariableLimit = pIDTouchOutputSetting.manipulatedVariableLimit;
                upperLimit = pIDTouchOutputSetting.upperLimit;
                lowerLimit = pIDTouchOutputSetting.lowerLimit;
                manualModeOutputMV = pIDTouchOutputSetting.manualModeOutputMV;
                outputMVRateOfChange = pIDTouchOutputSetting.outputMVRateOfChange;
                proportionalBandOffset = pIDTouchOutputSetting.proportionalBandOffset;
                controlPeriod = pIDTouchOutputSetting.controlPeriod;
                minValueMV = pIDTouchOutputSetting.minValueMV;
                maxValueMV = pIDTouchOutputSetting.maxValueMV;
                moduleTypeForOutput = pIDTouchOutputSetting.moduleTypeForOutput;
                dataTypeForOutput = pIDTouchOutputSetting.dataTypeForOutput;
                signalType = pIDTouchOutputSetting.SignalType;
                nodeNumberForOutput = pIDTouchOutputSetting.nodeNumberForOutput;
            }
        }

        /// <summary>
        /// The parameterless constructor runs first and queries the PLC-type service for the
        /// address range. The initializer then overwrites all nineteen fields, including
        /// cmbAnalogOutput, so that query does not affect the result.
        /// </summary>
        public PIDTouchOutputSetting DeepClone()
        {
            return new PIDTouchOutputSetting()
            {
                txtoutputDeviceAddress = TxtoutputDeviceAddress,
                AnalogOutput = AnalogOutput,
                ControlPeriod = ControlPeriod,
                cmbAnalogOutput = cmbAnalogOutput,
                DataRregisterOutput = DataRregisterOutput,
                LowerLimit = LowerLimit,
                ManipulatedVariableLimit = ManipulatedVariableLimit,
                ManualModeOutputMV = ManualModeOutputMV,
                MaxValueOutput = MaxValueOutput,
                MinValueOutput = MinValueOutput,
                OutputMVRateOfChange = OutputMVRateOfChange,
                ProportionalBandOffset = ProportionalBandOffset,
                UpperLimit = UpperLimit,
                minValueMV = MinValueMV,
                maxValueMV = MaxValueMV,
                moduleTypeForOutput = ModuleTypeForOutput,
                dataTypeForOutput = DataTypeForOutput,
                signalType = SignalType,
                nodeNumberForOutput = nodeNumberForOutput
            };

        }
    }
}
