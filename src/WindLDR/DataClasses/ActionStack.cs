using System.Collections.Generic;
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.DataClasses
{
    /// <summary>
    /// Last-in first-out history of editing actions of one ladder diagram; the base of the undo and
    /// redo stacks.
    /// </summary>
    public class ActionStack : IStack
    {
        private readonly Stack<IActionDataItem> items = new Stack<IActionDataItem>();

        public ActionStack(int ladderDiagramID)
        {
            this.LadderDiagramID = ladderDiagramID;
        }

        /// <summary>
        /// Must match the DiagramID of the view whose actions are being stacked.
        /// </summary>
        public int LadderDiagramID { get; set; }

        public virtual void PushItem(IActionDataItem actionDataItem)
        {
            this.items.Push(actionDataItem);
        }

        /// <summary>
        /// Removes and returns the last action, or null when the stack is empty.
        /// </summary>
        public IActionDataItem PopItem()
        {
            return this.items.Count > 0 ? this.items.Pop() : null;
        }

        /// <summary>
        /// Returns the last action without removing it, or null when the stack is empty.
        /// </summary>
        public IActionDataItem PeekItem()
        {
            return this.items.Count > 0 ? this.items.Peek() : null;
        }

        public int GetSizeOfStack()
        {
            return this.items.Count;
        }

        public void ClearStack()
        {
            this.items.Clear();
        }

        /// <summary>
        /// The kind of the last action (what an undo or redo would do next); empty when there is none.
        /// </summary>
        public string GetDescription()
        {
            return this.items.Count > 0 ? this.items.Peek().UndoRedoActionType.ToString() : string.Empty;
        }
    }
}
