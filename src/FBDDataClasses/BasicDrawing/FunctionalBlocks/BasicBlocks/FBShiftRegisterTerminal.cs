using System;
using System.Drawing;

using FBCommonInterfaces;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks
{
    /// <summary>
    /// Shift register terminal (FBType.SFRT): gives the state of a shift register bit to the blocks wired to it.
    /// It keeps every behaviour of the base block.
    /// </summary>
    [Serializable]
    public class FBShiftRegisterTerminal : FunctionBlock
    {
        public FBShiftRegisterTerminal(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
        }
    }
}
