using System;
using System.Drawing;

using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;

namespace FBDDataClasses.FunctionaBlocks.BasicBlocks
{
    /// <summary>
    /// Truth table (FBType.TRUTHTABLE): the output of each of the 16 combinations of its four inputs.
    /// </summary>
    [Serializable]
    public class TruthTable : FunctionBlock
    {
        public TruthTable(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
        }

        /// <summary>
        /// The output (0 or 1) for each input combination, the combination's number as index.
        /// </summary>
        public byte[] Binaryparameters { get; set; } = new byte[16];
    }
}
