/*
 * Event arguments that carry one integer, set by the constructor and still writable by handlers
 * afterwards.
 */
using System;

namespace WindLDR.DialogManager
{
    public class EventArgUserDefineMacroArgumentDialog : EventArgs
    {
        public EventArgUserDefineMacroArgumentDialog(int selectionInternalMacroNo)
        {
            SelectionInternalMacroNo = selectionInternalMacroNo;
        }
        public int SelectionInternalMacroNo { get; set; }
    }
}
