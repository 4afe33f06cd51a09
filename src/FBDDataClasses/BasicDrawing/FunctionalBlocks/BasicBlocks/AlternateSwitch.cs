using System;
using System.Drawing;

using FBCommonInterfaces;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks
{
    /// <summary>
    /// Alternate switch (FBType.ALT): each rising edge of the input turns the output over.
    /// </summary>
    [Serializable]
    public class AlternateSwitch : FunctionBlock
    {
        public AlternateSwitch(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
        }

        /// <summary>
        /// What wins when set and reset inputs are on together: 0 reset (reset-pre), 1 set (set-pre).
        /// </summary>
        public int OperationMode { get; set; }
    }
}
