/*
 * Describes a block that only names its output connector OUT; everything else comes from
 * FunctionBlock.
 */
using System;
using FBCommonInterfaces;
using System.Drawing;
using FBDValidation;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

namespace FBDDataClasses.FunctionaBlocks.BasicBlocks
{
    [Serializable]
    public class Input : FBDDataClasses.BasicDrawing.FunctionalBlocks.FunctionBlock
    {
        #region Constructor
        public Input(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
        }
        #endregion

        #region IFunctionBlock Members
        public override string GetParameterNameForOutPutConnector()
        {
            return "OUT";
        }

        #endregion

    }
}
