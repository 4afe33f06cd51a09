/*
 * Holds the function blocks, wires and text objects placed on the clipboard, each as a list that
 * its setter replaces by reference. Entities joins blocks and wires into one list for callers that
 * handle both kinds alike.
 */
using System;
using System.Collections.Generic;

using FBCommonInterfaces;

namespace FBDDataClasses.ClipBoard
{
    [Serializable]
    public class FBDClipboardDataObject : IFBDClipboardDataObject
    {
        List<IFunctionBlock> functionBlockList = new List<IFunctionBlock>();
        
        List<IWire> connectedWireList = new List<IWire>();

        List<ITextObject> textObjectList = new List<ITextObject>();

        public FBDClipboardDataObject()
        {
        }

        public  List<ITextObject> TextObject
        {
            get { return this.textObjectList; }
            set { this.textObjectList = value; }
        }

        public List<IFunctionBlock> FunctionBlocks
        {
            get { return this.functionBlockList; }
            set { this.functionBlockList = value; }
        }

        public List<IWire> Wires
        {
            get { return this.connectedWireList; }
            set { this.connectedWireList = value; }
        }

        /// <summary>
        /// Builds a new list on every read, blocks first and then wires, so adding to or removing
        /// from the result leaves the stored lists unchanged; text objects are not included.
        /// </summary>
        public List<IFBEntity> Entities
        {
            get
            {
                List<IFBEntity> entityList = new List<IFBEntity>();

                foreach (IFunctionBlock funcBlock in this.functionBlockList) { entityList.Add(funcBlock); }

                foreach (IWire wire in this.connectedWireList) { entityList.Add(wire); }

                return entityList;
            }
        }
    }
}
