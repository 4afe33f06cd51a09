/*
 * Editor counterpart of the viewer container: it puts its header and grid into the manager's
 * editor slots and then calls ActivateEditor. Its splitter writes the same header-height setting
 * that the viewer uses.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Data;
using TCE.ICore.Interfaces;
using Common;

namespace CrossReference.Controls
{
    public partial class CREditorContainer : UserControl
    {
        public CREditorContainer()
        {
            if (!this.DesignMode)
            {
                InitializeComponent();
                // The controls must be registered before ActivateEditor, because that call
                // subscribes to events on both of them.
                CrossRefManager.Instance.CrossRefEditorHeader = this.CREditorHeader;
                CrossRefManager.Instance.CREditorMain = this.CREditorMain;
                CrossRefManager.Instance.ActivateEditor();
            }
        }

        public void SetUnAllocatedTagList(
            List<IDevice_CrossREF> unAllocatedTagList, int index)
        {
            CREditorHeader.SetUnAllocatedTagList(unAllocatedTagList, index);
        }

        private void expandableSplitter1_LocationChanged(object sender, EventArgs e)
        {
            Config.ConfigManager.Instance.CRWDispSettting.CRWHeaderHeight = this.CREditorHeader.Height;
        }
    }
}
