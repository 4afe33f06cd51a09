/*
 * Describes an AND block drawn with the & symbol. It has up to four inputs named IN1 to IN4, each
 * of which may be inverted, and one output named OUT.
 */
using System;
using FBCommonInterfaces;
using System.Drawing;
using FBDValidation;
using WindLDR.Globals.Enums;

namespace FBDDataClasses.FunctionaBlocks.BasicBlocks
{
    [Serializable]
    public class FBAND : FBDDataClasses.BasicDrawing.FunctionalBlocks.FunctionBlock
    {
        #region Constructor
        public FBAND(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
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
            get
            {
                return "&";
            } 
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Names count from 1, and an index outside 1 to 4 gives an empty string.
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
