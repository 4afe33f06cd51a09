using System;
using System.Drawing;

using FBCommonInterfaces;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks
{
    /// <summary>
    /// A plug or a socket: the two ends of a connection drawn without a wire. The plug sits at an
    /// output of the source block, the socket at an input of the destination block, and each
    /// refers to the other as its partner.
    /// </summary>
    [Serializable]
    public class PlugSocketEntity : FunctionBlock
    {
        /// <summary>
        /// Creates a plug or socket from its block details.
        /// </summary>
        /// <param name="startPos">start position</param>
        /// <param name="fbInfo">block details (FBType.PLUG or FBType.SOCKET)</param>
        public PlugSocketEntity(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
        }

        /// <summary>
        /// The block whose output the connection starts from.
        /// </summary>
        public IFunctionBlock SourceFB { get; set; }

        /// <summary>
        /// The block whose input the connection ends at.
        /// </summary>
        public IFunctionBlock DestinationFB { get; set; }

        /// <summary>
        /// The other end: the socket of a plug, the plug of a socket.
        /// </summary>
        public IFunctionBlock PartnerFB { get; set; }

        /// <summary>
        /// Number of the connector of the source (plug) or destination (socket) block served.
        /// </summary>
        public int ConnectorNumber { get; set; }
    }
}
