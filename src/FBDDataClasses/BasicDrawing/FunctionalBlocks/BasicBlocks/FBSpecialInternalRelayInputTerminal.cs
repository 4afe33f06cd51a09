using System;
using System.Drawing;

using FBCommonInterfaces;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks
{
    /// <summary>
    /// Special internal relay input terminal (FBType.SPIR): gives the state of a special internal relay to the blocks wired to it.
    /// It keeps every behaviour of the base block.
    /// </summary>
    [Serializable]
    public class FBSpecialInternalRelayInputTerminal : FunctionBlock
    {
        public FBSpecialInternalRelayInputTerminal(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
        }
    }
}
