/*
 * Describes an output block whose input connector is named IN for any index and whose output is
 * named OUT.
 */
using System;
using FBCommonInterfaces;
using System.Drawing;
using System.Drawing.Drawing2D;
using FBDValidation;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using System.Windows.Forms;
using WindLDR.Globals.ResourceManagement;

namespace FBDDataClasses.FunctionaBlocks.BasicBlocks
{
    [Serializable]
    public class Output : FBDDataClasses.BasicDrawing.FunctionalBlocks.FunctionBlock
    {
        #region Constructor
        public Output(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            
        }


        #endregion

        #region IFunctionBlock Members

        public override string GetParameterNameForInputConnector(int index)
        {
            return "IN";
        }

        public override string GetParameterNameForOutPutConnector()
        {
            return "OUT";
        }

        /// <summary>
        /// Every connector number gets the same localized INPUT_0 label.
        /// </summary>
        public override string GetConnectortDisplayString(int connectorNumber)
        {
            return XMLResourceManager.Default.GetMLString("INPUT_0");
        }
        #endregion


    }
}
