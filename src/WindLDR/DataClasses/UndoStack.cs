/*
 * Extends ActionStack with undo rules: a push ignores null items and items whose rung element has
 * coil type 1318. Each accepted push then calls the assigned clear delegate with the diagram ID.
 */
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;
namespace WindLDR.DataClasses
{
    public class UndoStack:ActionStack
    {
        public UndoStack(int ladderDiagramID):base(ladderDiagramID)
        {
            
        }

        public override void PushItem(IActionDataItem actionDataItem)
        {
            if (actionDataItem == null)
                return;

            //Do not backup action while line (1318)
            if (actionDataItem.RungElement != null)
            {
                if (actionDataItem.RungElement.GetCoilType() == 1318)
                {
                    return;
                }
            }

            base.PushItem(actionDataItem);
            // Runs only after the base push, so skipped items never call the delegate; with no
            // delegate assigned, the push just ends.
            if (this.delClearStack != null)
            {
                this.delClearStack(LadderDiagramID);
            }
        }

        public DelegateClearStack DelegateClearRedoStack
        {
            set
            {
                delClearStack = value;
            }
            get
            {
                return delClearStack;
            }
        }
       
        DelegateClearStack delClearStack;
    }
}
