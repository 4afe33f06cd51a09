/*
 * UnconnectedStateInfo is a plain serializable holder of three values with no logic.
 * OutputConnector is the output-side connector: its constructor marks it as an output and records
 * the parent block type. DeepClone copies every field into new lists, so the clone shares no list
 * with the original.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using FBCommonInterfaces;
using FBD.CommonEnumerations;

namespace FBDDataClasses.Wire
{
    /// <summary>
    /// Serializable record of three auto-properties; nothing in this file reads or sets them.
    /// </summary>
    [Serializable]
    public class UnconnectedStateInfo
    {
        public bool UnconnectedAllowed
        {
            get;
            set;
        }

        public string DisplayLabel
        {
            get;
            set;
        }

        public int InputIndex
        {
            get;
            set;
        }


    }
    [Serializable]
    public class OutputConnector : FBConnector
    {
        /// <summary>
        /// The connector number is not set here, so it stays 0 until ConnectorNumber is assigned.
        /// </summary>
        public OutputConnector(string functionBlockAllocationNum, FBType parentFBType)
            : base(functionBlockAllocationNum)
        {
            this.isOutPutConnector = true;

            this.parentFBType = parentFBType;
        }

        /// <summary>
        /// Copies position, flags, rectangle, selection and both displacement values. The connector
        /// number is assigned separately because the constructor does not take it.
        /// </summary>
        public OutputConnector DeepClone()
        {
            OutputConnector outputCon = new OutputConnector(this.ParentFBAllocationNum, this.FunctionBlockType);
            outputCon.ConnectorNumber = this._connectorNumber;
            outputCon.StartPosition = this.startPosition;
            outputCon.EndPosition = this.endPosition;
            outputCon.IsInverted = this.IsInverted;
            outputCon.isInputConnector = this.isInputConnector;
            outputCon.isOutPutConnector = this.isOutPutConnector;
            outputCon.IsInversionPossible = this.IsInversionPossible;
            outputCon.ConnectorRectangle = this.ConnectorRectangle;
            outputCon.IsElementSelected = this.IsElementSelected;
            outputCon.WireDisplacement = this.WireDisplacement;
            // Clears the constructor's empty list and then refills it with copies, so the clone
            // owns a separate list.
            outputCon.WireDisplacementPoints.Clear();
            foreach (Point pt in this.WireDisplacementPoints)
            {
                Point ptn = new Point(pt.X, pt.Y);
                outputCon.WireDisplacementPoints.Add(ptn);
            }
            outputCon.connectedWireList.Clear();
            // Peer pairs are copied one by one into the clone's own list.
            foreach (KeyValuePair<string, int> item in this.connectedWireList)
            {
                outputCon.connectedWireList.Add(item);
            }

            return outputCon;
        }
    }
}
