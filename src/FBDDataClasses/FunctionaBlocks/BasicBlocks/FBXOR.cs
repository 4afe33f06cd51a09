/*
 * Describes an XOR block drawn with the =1 symbol, with two invertible inputs, IN1 and IN2, and
 * one output, OUT.
 */
using System;
using FBCommonInterfaces;
using System.Drawing;
using FBDValidation;
using WindLDR.Globals.Enums;

namespace FBDDataClasses.FunctionaBlocks.BasicBlocks
{
    [Serializable]
    public class FBXOR : FBDDataClasses.BasicDrawing.FunctionalBlocks.FunctionBlock
    {
        #region Constructor
        public FBXOR(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos,  fbInfo)
        {
            foreach (var inputConnector in this.InputConnectors)
            {
                inputConnector.IsInversionPossible = true;
            }
        } 
        #endregion

        #region Public Properties
        
        public override string BlockSymbol
        {
            get{

                return "=1";            
            }
        }
        #endregion

        #region Public Methods
        
        /// <summary>
        /// Only indexes 1 and 2 are named; index 0 or any index of 3 and above returns an empty
        /// string.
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
            return returnValue;
        }

        public override string GetParameterNameForOutPutConnector()
        {
            return "OUT";
        } 
        #endregion
    }
}
