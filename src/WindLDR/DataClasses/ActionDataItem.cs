/*
 * Holds a read-only snapshot of one undo/redo step: the action type plus whichever rung data that
 * action needs, such as a single element, an element list, a whole rung or a list of rungs. Each
 * constructor fills one combination of those fields and leaves the rest at their initial values,
 * so a consumer should read only the properties that match the action type. Apart from
 * NumberOfUndo, every property is get-only, so the captured state cannot change after
 * construction.
 */
using System.Xml.Schema;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses
{
    ///////////////////////////////////////////////////////////////////////////////
    /// Class Name  : ActionDataItem
    /// Base Classes: IActionDataItem.cs
    /// Description : The class is used to store the properties of the modified operation as the Undo
    /// and the Redo operations, so it can access them to keep a track of the changes made.
    /// Pattern Used: Command Design

    public class ActionDataItem : IActionDataItem
    {
        /// <summary>
        /// Set by every constructor; it tells the consumer which of the other fields carry data for
        /// this step.
        /// </summary>
        UndoRedoActionType action;
        public UndoRedoActionType UndoRedoActionType
        {
            get { return action; }
        }

        int rungId = -1;
        public int RungId
        {
            get { return rungId; }
        }

        /// <summary>
        /// The constructor that takes numberOfElements instead of a position resets this to the
        /// origin (0,0).
        /// </summary>
        Point logicalPosition = new Point(0, 0);
        public Point LogicalPosition
        {
            get { return logicalPosition; }
        }

        IRungElement rungElement = null;
        public IRungElement RungElement
        {
            get { return rungElement; }
        }

        /// <summary>
        /// Null except when the item is built through the element-list constructor.
        /// </summary>
        List<IRungElement> rungElementList = null;
        public List<IRungElement> RungElementList
        {
            get { return rungElementList; }
        }

        /// <summary>
        /// Only the single-rung constructor assigns this; every other constructor leaves it null.
        /// </summary>
        IRung rung = null;
        public IRung Rung
        {
            get { return rung; }
        }

        /// <summary>
        /// Either passed in directly by the caller or, for the single-rung constructor, taken from
        /// the rung's ladder line count.
        /// </summary>
        int rungSize = 0;
        public int RungSize
        {
            get { return rungSize; }
        }

        int coilTypeCode = 0;
        public int CoilTypeCode
        {
            get { return coilTypeCode; }
        }

        /// <summary>
        /// Filled only by the two rung-list constructors; null otherwise.
        /// </summary>
        List<IRung> rungArray = null;
        public List<IRung> RungArray
        {
            get { return rungArray; }
        }

        int numberOfElements = 0;
        public int NumberOfElements
        {
            get { return numberOfElements; }
        }

        /// <summary>
        /// Backs NumberOfUndo, the one writable property, so the count can be adjusted after the
        /// item has been recorded.
        /// </summary>
        int numberOfActions = 0;
        public int NumberOfUndo
        {
            get { return numberOfActions; }
            set { numberOfActions = value; }
        }

        /// <summary>
        /// Single-element form; fields it does not set, such as the element list, rung and
        /// rungArray, keep their null initial values.
        /// </summary>
        public ActionDataItem(UndoRedoActionType action, int rungId, Point logicalPosition,
                              IRungElement rungElement, int coilTypeCode, int rungSize)
        {
            this.action = action;
            this.rungId = rungId;
            this.logicalPosition = logicalPosition;
            this.rungElement = rungElement;
            this.coilTypeCode = coilTypeCode;
            this.rungSize = rungSize;
        }

        /// <summary>
        /// Element-list form; it explicitly clears every unrelated field so that only the list and
        /// the position carry data.
        /// </summary>
        public ActionDataItem(UndoRedoActionType action, int rungId, Point logicalPosition, List<IRungElement> rungElementList)
        {
            this.action = action;
            this.rungId = rungId;
            this.logicalPosition = logicalPosition;
            this.rungElement = null;
            this.rungElementList = rungElementList;
            rung = null;
            rungArray = null;
            rungSize = 0;
            numberOfElements = 0;
            numberOfActions = 0;
        }

        public ActionDataItem(UndoRedoActionType action, int rungId, Point logicalPosition, IRung rung, int numberOfAction)
        {
            this.action = action;
            this.rungId = rungId;
            this.logicalPosition = logicalPosition;
            this.rungElement = null;
            this.rungElementList = null;
            this.rung = rung;
            rungArray = null;
            // Derived from the rung itself rather than passed in; for example, a rung whose
            // GetLadderLines() returns 3 gives RungSize 3, and a null rung gives 0 instead of
            // throwing.
            this.rungSize = rung == null ? 0 : rung.GetLadderLines();
            numberOfElements = 0;
            this.numberOfActions = numberOfAction;
        }

        public ActionDataItem(UndoRedoActionType action, int RungId, Point logicalPosition, List<IRung> rungArray)
        {
            this.action = action;
            this.rungId = RungId;
            this.logicalPosition = logicalPosition;
            this.rungElement = null;
            this.rungElementList = null;
            this.rung = null;
            this.rungArray = rungArray;
            this.rungSize = 0;
            numberOfElements = 0;
            numberOfActions = 0;
        }

        /// <summary>
        /// Size-only form: rungElement, the element list, rung and rungArray remain at their null
        /// initial values.
        /// </summary>
        public ActionDataItem(UndoRedoActionType action, int RungId, Point logicalPosition, int rungSize)
        {
            this.action = action;
            this.rungId = RungId;
            this.logicalPosition = logicalPosition;
            numberOfElements = 0;
            numberOfActions = 0;
            this.rungSize = rungSize;
        }

        /// <summary>
        /// Rung-list form that records an element count instead of a position, which is why
        /// LogicalPosition is reset to (0,0).
        /// </summary>
        public ActionDataItem(UndoRedoActionType action, int RungId, int numberOfElements, List<IRung> rungArray)
        {
            this.action = action;
            this.rungId = RungId;
            this.logicalPosition = new Point(0, 0);
            this.rungSize = 0;
            this.numberOfElements = numberOfElements;
            numberOfActions = 0;
            this.rungArray = rungArray;
        }
    }
}
