using System;
using System.Drawing;

using FBCommonInterfaces;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks
{
    /// <summary>
    /// Ramp table pulse output (FBType.ARAMP) on one of the pulse outputs.
    /// </summary>
    [Serializable]
    public class FBARAMP : FBPulseBase
    {
        public FBARAMP(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
        }

        /// <summary>
        /// The ramp table: number of steps and the settings of each step.
        /// </summary>
        public ARAMPConfiguration ARAMPConfigurationData { get; set; } = new ARAMPConfiguration();
    }
}
