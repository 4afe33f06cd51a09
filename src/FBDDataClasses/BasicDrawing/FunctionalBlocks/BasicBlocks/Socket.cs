using System;
using System.Drawing;

using FBCommonInterfaces;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks
{
    /// <summary>
    /// Socket (FBType.SOCKET): the end of a wireless connection at an input of its destination block.
    /// </summary>
    [Serializable]
    public class Socket : PlugSocketEntity
    {
        public Socket(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
        }
    }
}
