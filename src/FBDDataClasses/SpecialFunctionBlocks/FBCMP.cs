using System;
using System.Drawing;

using FBCommonInterfaces;

namespace FBDDataClasses.SpecialFunctionBlocks
{
    /// <summary>
    /// Comparison (FBType.CMP): the output is on while the enable input is on and operand 1 compares to operand 2 as the operator says.
    /// </summary>
    [Serializable]
    public class FBCMP : ComparisonFB
    {
        public FBCMP(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
        }

        /// <summary>
        /// Comparison operator: "=", "<>", "<", ">", "<=" or ">=".
        /// </summary>
        public string OperatorMode { get; set; } = "=";
    }
}
