/*
 * Describes an OR block drawn with the >=1 symbol, with up to four invertible inputs, IN1 to IN4,
 * and one output, OUT. FBNOR is the same block with its output inverted at construction.
 */
using System;
using FBCommonInterfaces;
using System.Drawing;
using FBDValidation;
using WindLDR.Globals.Enums;

namespace FBDDataClasses.FunctionaBlocks.BasicBlocks
{
    [Serializable]
    public class FBOR : FBDDataClasses.BasicDrawing.FunctionalBlocks.FunctionBlock
    {
        public FBOR(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            foreach (var inputConnector in this.InputConnectors)
            {
                inputConnector.IsInversionPossible = true;
            }
        } 

        #region Public Properties
        public override string BlockSymbol
        {
            get
            {
                return ">=1";            
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Names count from 1, and any index other than 1 to 4 yields an empty string.
        /// </summary>
        public override string GetParameterNameForInputConnector(int index)
        {
            string returnValue = string.Empty;
            if (index == 1)
            {
                returnValue = "IN1";
            }
            else if (index == 2)
            {
                returnValue = "IN2";
            }
            else if (index == 3)
            {
                returnValue = "IN3";
            }
            else if (index == 4)
            {
                returnValue = "IN4";
            }
            return returnValue;
        }

        public override string GetParameterNameForOutPutConnector()
        {
            return "OUT";
        } 
        #endregion
    }
}
