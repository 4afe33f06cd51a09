using System;
using System.Drawing;

using FBCommonInterfaces;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks
{
    /// <summary>
    /// Trapezoidal control (FBType.RAMP) on one of the pulse outputs.
    /// </summary>
    [Serializable]
    public class FBRAMP : FBPulseBase
    {
        public FBRAMP(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
        }

        /// <summary>
        /// Operation mode of the trapezoidal control.
        /// </summary>
        public int OperationMode { get; set; }

        /// <summary>
        /// Steady pulse frequency (Hz).
        /// </summary>
        public int SteadyPulseFrequency { get; set; } = 100;

        /// <summary>
        /// Initial pulse frequency (Hz).
        /// </summary>
        public int InitialPulseFrequency { get; set; } = 100;

        /// <summary>
        /// Time of the frequency change (ms).
        /// </summary>
        public int FrequencyChangeTime { get; set; } = 100;

        /// <summary>
        /// Reversible control: 0 disabled, otherwise the reversible control mode.
        /// </summary>
        public int ReversibleControlEnable { get; set; }

        /// <summary>
        /// Control direction (true reverse).
        /// </summary>
        public bool ControlDirection { get; set; }

        /// <summary>
        /// Number of pulses to output.
        /// </summary>
        public int PresetValue { get; set; } = 100000000;

        /// <summary>
        /// Device address of the control register.
        /// </summary>
        public string ControlRegister { get; set; } = string.Empty;

        /// <summary>
        /// Device address of the operation status.
        /// </summary>
        public string OperationStatus { get; set; } = string.Empty;
    }
}
