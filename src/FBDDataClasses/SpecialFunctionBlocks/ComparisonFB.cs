using System;
using System.Drawing;

using FBCommonInterfaces;

using FBDDataClasses.BasicDrawing.FunctionalBlocks;

namespace FBDDataClasses.SpecialFunctionBlocks
{
    /// <summary>
    /// Base of the comparison blocks: its operands are compared in the block data type, which an analog input wired to it must share.
    /// </summary>
    [Serializable]
    public class ComparisonFB : FunctionBlock
    {
        public ComparisonFB(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
        }

        /// <summary>
        /// Set by validation when an analog input wired to the block has another data type.
        /// </summary>
        public bool IsDataTypeDifferent { get; set; }
    }
}
