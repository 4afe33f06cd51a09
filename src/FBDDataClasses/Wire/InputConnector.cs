/*
 * Connector on the input side of a function block. The constructor marks it as an input and
 * records its number and parent block type. DeepClone builds an independent copy, with fresh
 * displacement and peer lists, that no wire shares.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using WindLDR.Globals.Enums;
using FBCommonInterfaces;
using FBD.CommonEnumerations;

namespace FBDDataClasses.Wire
{ 
    [Serializable]
    public class InputConnector : FBConnector
    {
        public InputConnector(int connectorNumber, string functionBlockAllocationNum, FBType parentFBType)
            : base(functionBlockAllocationNum)
        {
            this._connectorNumber = connectorNumber;

            // Marks the connector as an input; isOutPutConnector stays false.
            this.isInputConnector = true;

            this.parentFBType = parentFBType;
        }

        /// <summary>
        /// The copy gets new lists, so changes to the original's displacement points or peers do
        /// not reach it. When Wire builds a new wire from clones, it replaces these lists with its
        /// own.
        /// </summary>
        public InputConnector DeepClone()
        {
            InputConnector inputCon = new InputConnector(this._connectorNumber,this.ParentFBAllocationNum,this.FunctionBlockType);
            inputCon.ConnectorNumber = this._connectorNumber;
            inputCon.StartPosition = this.startPosition;
            inputCon.EndPosition = this.endPosition;
            inputCon.IsInverted = this.IsInverted;
            inputCon.isInputConnector = this.isInputConnector;
            inputCon.isOutPutConnector = this.isOutPutConnector;
            inputCon.IsInversionPossible = this.IsInversionPossible;
            inputCon.ConnectorRectangle = this.ConnectorRectangle;
            inputCon.IsElementSelected = this.IsElementSelected;
            inputCon.WireDisplacement = this.WireDisplacement;
            inputCon.WireDisplacementPoints.Clear();
            // Point is a struct, so each added element is an independent value.
            foreach(Point pt in this.WireDisplacementPoints)
            {
                Point ptn=new Point(pt.X,pt.Y);
                inputCon.WireDisplacementPoints.Add(ptn);
            }
            inputCon.connectedWireList.Clear();
            // Each pair is copied by value; the string keys refer to the same text, which cannot
            // be changed.
            foreach(KeyValuePair<string, int> item in this.connectedWireList)
            {
                inputCon.connectedWireList.Add(item);
            }
            
            return inputCon;
        }
    }
}
