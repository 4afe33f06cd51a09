/*
 * Hosts the viewer's header and main grid under a collapsible splitter and hands both to the
 * shared cross-reference manager, which wires their events when Activate runs. Moving the splitter
 * saves the header's height to the display settings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Data;
using CrossReference;
using TCE.ICore.Interfaces;
using Common;

namespace CrossReference.Controls
{
    public partial class CRContainer : UserControl
    {
        public CRContainer()
        {
            if (!DesignMode)
            {
                InitializeComponent();
                // The controls exist only after InitializeComponent, and Activate subscribes to
                // their events, so both must be registered before Activate runs.
                CrossRefManager.Instance.CrossRefHeader = this.CRHeaderInfo;
                CrossRefManager.Instance.CRMain = this.CRMain;
                CrossRefManager.Instance.Activate();
            }
        }

        public CrossRefManager CRefManager
        {
            get { return CrossRefManager.Instance; }
        }

        private void CRContainer_Load(object sender, EventArgs e)
        {
        }

        public void SetUnAllocatedTagList(
            List<IDevice_CrossREF> unAllocatedTagList, int index)
        {
            CRHeaderInfo.SetUnAllocatedTagList(unAllocatedTagList, index);
        }

        private void SplitterOne_LocationChanged(object sender, EventArgs e)
        {
            Config.ConfigManager.Instance.CRWDispSettting.CRWHeaderHeight = this.CRHeaderInfo.Height;
        }
    }
}
