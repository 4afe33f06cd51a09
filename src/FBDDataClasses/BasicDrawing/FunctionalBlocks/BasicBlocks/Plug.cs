using System;
using System.Drawing;

using FBCommonInterfaces;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks
{
    /// <summary>
    /// Plug (FBType.PLUG): the end of a wireless connection at an output of its source block.
    /// </summary>
    [Serializable]
    public class Plug : PlugSocketEntity
    {
        public Plug(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
        }
    }
}
