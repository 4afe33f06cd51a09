using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.Globals.ResourceManagement
{
    public sealed partial class MultiLanguage
    {
        private XMLResourceManager xmlResourceManager;
        private static MultiLanguage _MultiLangInst;

        private MultiLanguage()
        {
            xmlResourceManager = XMLResourceManager.Default;
        }

        public static MultiLanguage Default
        {
            get
            {
                if (_MultiLangInst == null)
                {
                    _MultiLangInst = new MultiLanguage();
                }
                return _MultiLangInst;
            }
        }

        /// <summary>
        /// Reloads strings if needed, then translates the form title and all its child controls.
        /// The form's Tag holds the resource key. Every exception is swallowed, so one failure
        /// stops the rest of the update without notice.
        /// </summary>
        public void UpdateStrings(Form MainForm)
        {
            try
            {
                xmlResourceManager.InitializeWindLDRResources();
                if (MainForm.Tag != null && !string.IsNullOrEmpty(GlobalFunctions.GetTextPart(MainForm.Tag.ToString(), TextPart.DISPLAY_TEXT)))
                {
                    MainForm.Text = xmlResourceManager.GetMLString(GlobalFunctions.GetTextPart(MainForm.Tag.ToString(), TextPart.DISPLAY_TEXT));
                }
                // Only direct children are visited here; UpdateControlText recurses into nested
                // controls.
                foreach (Control Ctrl in MainForm.Controls)
                {
                    UpdateControlText(Ctrl);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Translates a control and then its whole subtree, depth first. An exception in a child
        /// ends the loop over its remaining siblings.
        /// </summary>
        public void UpdateControlText(Control Ctrl)
        {
            try
            {
                UpdateDevControlsText(Ctrl);

                //for nested controls.
                if (Ctrl.Controls.Count > 0)
                {
                    foreach (Control innerCtrl in Ctrl.Controls)
                    {
                        UpdateControlText(innerCtrl);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Translates a DotNetBar item from the key in its Tag, then recurses into its sub-items.
        /// Items with an empty Tag keep their text but still have their children processed.
        /// </summary>
        private void UpdateBaseItems(BaseItem baseItem)
        {
            string strCtrlTagName = string.Empty;

            try
            {
                if (baseItem.Tag != null && !baseItem.Tag.ToString().Equals(string.Empty))
                {
                    strCtrlTagName = GlobalFunctions.GetTextPart(baseItem.Tag.ToString(), TextPart.DISPLAY_TEXT);
                    if (!string.IsNullOrEmpty(strCtrlTagName))
                    {
                        baseItem.Text = xmlResourceManager.GetMLString(strCtrlTagName);
                        baseItem.Refresh();
                    }

                }
                if (baseItem.SubItems.Count > 0)
                {
                    foreach (BaseItem innerBaseItem in baseItem.SubItems)
                    {
                        UpdateBaseItems(innerBaseItem);
                    }
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Unlike the item path, the ribbon's own Tag is not checked for emptiness. An empty
        /// display part becomes an empty title, because GetMLString returns an empty string for an
        /// empty key.
        /// </summary>
        private void UpdateRibbonBar(RibbonBar ribbonBar)
        {
            try
            {
                if (ribbonBar.Tag != null)
                {
                    ribbonBar.Text = xmlResourceManager.GetMLString(GlobalFunctions.GetTextPart(ribbonBar.Tag.ToString(), TextPart.DISPLAY_TEXT));
                    ribbonBar.Refresh();
                }
                if (ribbonBar.Items.Count > 0)
                {
                    foreach (BaseItem baseItem in ribbonBar.Items)
                    {
                        UpdateBaseItems(baseItem);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// ToolStrip counterpart of UpdateBaseItems. It does not recurse into dropdown items.
        /// </summary>
        private void UpdateBaseItemsForToolStrip(ToolStripItem baseItem)
        {
            string strCtrlTagName = string.Empty;

            try
            {
                if (baseItem.Tag != null && !baseItem.Tag.ToString().Equals(string.Empty))
                {

                    strCtrlTagName = GlobalFunctions.GetTextPart(baseItem.Tag.ToString(), TextPart.DISPLAY_TEXT);
                    if (!string.IsNullOrEmpty(strCtrlTagName))
                    {
                        baseItem.Text = xmlResourceManager.GetMLString(strCtrlTagName);
                    }
                }
            }
            catch (Exception)
            {
            }

        }
    }
}
