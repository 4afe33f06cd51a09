/*
 * Describes a NOR block with the same >=1 symbol and the same four inputs, IN1 to IN4, as FBOR. It
 * differs only in that its output connector starts inverted.
 */
using System;
using FBCommonInterfaces;
using System.Drawing;
using FBDValidation;
using WindLDR.Globals.Enums;


namespace FBDDataClasses.FunctionaBlocks.BasicBlocks
{
    [Serializable]
    public class FBNOR : FBDDataClasses.BasicDrawing.FunctionalBlocks.FunctionBlock
    {
        #region Constructor
        public FBNOR(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            // Inverting the output is what turns the >=1 result into NOR; without it, the block
            // matches FBOR.
            this.OutputConnectors[0].IsInverted = true;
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
                return ">=1";            
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Indexes 1 to 4 map to IN1 to IN4, and anything else gives an empty string.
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
