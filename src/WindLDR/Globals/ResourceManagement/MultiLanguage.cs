/*
 * Applies the current language to a Windows Forms window by walking its control tree and replacing
 * texts with strings from the XML resource manager. Controls, DotNetBar items, tabs and tool strip
 * items whose Tag yields a display part are translated, and a key with no translation keeps the
 * current text. UpdateStrings first reloads the string table if needed, then sets the form title,
 * then recurses through the controls. Each level catches and ignores its own exceptions, so a
 * failure on one control does not stop its siblings.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.Globals.ResourceManagement
{
    public sealed partial class MultiLanguage
    {
        /// <summary>
        /// Captured once in the constructor. A later XMLResourceManager.Changed builds a new shared
        /// instance, but this field keeps the one taken here.
        /// </summary>
        private XMLResourceManager xmlResourceManager;
        private static MultiLanguage _MultiLangInst;

        private MultiLanguage()
        {
            xmlResourceManager = XMLResourceManager.Default;
        }

        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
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

        public void UpdateStrings(Form MainForm)
        {
            try
            {
                // Reloads the table only when the language changed or nothing is loaded yet. If
                // that load throws, the catch below ends the whole update and no text changes.
                xmlResourceManager.InitializeWindLDRResources();
                if (MainForm.Tag != null && !string.IsNullOrEmpty(GlobalFunctions.GetTextPart(MainForm.Tag.ToString(), TextPart.DISPLAY_TEXT)))
                {
                    // The display part is computed a second time for the lookup. If the key has no
                    // translation, the current title is kept.
                    MainForm.Text = xmlResourceManager.GetMLString(GlobalFunctions.GetTextPart(MainForm.Tag.ToString(), TextPart.DISPLAY_TEXT), MainForm.Text);
                }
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
        /// Works depth first: the control itself, then each child. The try is per call, so an
        /// exception on one control skips that control's children but lets its siblings continue.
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

        private void UpdateBaseItems(BaseItem baseItem)
        {
            string strCtrlTagName = string.Empty;

            try
            {
                // An item whose Tag is null or empty keeps its text but is still searched for
                // sub-items below.
                if (baseItem.Tag != null && !baseItem.Tag.ToString().Equals(string.Empty))
                {
                    strCtrlTagName = GlobalFunctions.GetTextPart(baseItem.Tag.ToString(), TextPart.DISPLAY_TEXT);
                    if (!string.IsNullOrEmpty(strCtrlTagName))
                    {
                        baseItem.Text = xmlResourceManager.GetMLString(strCtrlTagName, baseItem.Text);
                        baseItem.Refresh();
                    }

                }
                // Recursion reaches sub-items nested to any depth. An exception on one item skips
                // only that item's own sub-items.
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
        /// display part, like a key missing from the resources, keeps the current title.
        /// </summary>
        private void UpdateRibbonBar(RibbonBar ribbonBar)
        {
            try
            {
                if (ribbonBar.Tag != null)
                {
                    ribbonBar.Text = xmlResourceManager.GetMLString(GlobalFunctions.GetTextPart(ribbonBar.Tag.ToString(), TextPart.DISPLAY_TEXT), ribbonBar.Text);
                    ribbonBar.Refresh();
                }
                // Items go through UpdateBaseItems, so their nested sub-items are translated too.
                // An exception while setting the title skips all the items, because both steps
                // share one try.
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

        private void UpdateBaseItemsForToolStrip(ToolStripItem baseItem)
        {
            string strCtrlTagName = string.Empty;

            try
            {
                // Only the item itself is translated; nothing here visits drop-down sub-items.
                if (baseItem.Tag != null && !baseItem.Tag.ToString().Equals(string.Empty))
                {

                    strCtrlTagName = GlobalFunctions.GetTextPart(baseItem.Tag.ToString(), TextPart.DISPLAY_TEXT);
                    if (!string.IsNullOrEmpty(strCtrlTagName))
                    {
                        baseItem.Text = xmlResourceManager.GetMLString(strCtrlTagName, baseItem.Text);
                    }
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Translates one control from the key in its Tag and, for the controls that hold items
        /// (ribbon bars, item panels, bars, tab controls, tool strips), the items from theirs. Its
        /// child controls are left to UpdateControlText. A key missing from the resources keeps
        /// the text the control already shows.
        /// </summary>
        private void UpdateDevControlsText(Control Ctrl)
        {
            // Returning early means a ribbon bar is handled only by UpdateRibbonBar, not by the
            // generic Tag and item branches below.
            if (Ctrl is RibbonBar)
            {
                UpdateRibbonBar((RibbonBar)Ctrl);
                return;
            }
            if (Ctrl.Tag != null && !Ctrl.Tag.ToString().Equals(string.Empty))
            {
                string strCtrlTagName = GlobalFunctions.GetTextPart(Ctrl.Tag.ToString(), TextPart.DISPLAY_TEXT);
                if (!string.IsNullOrEmpty(strCtrlTagName))
                {
                    Ctrl.Text = xmlResourceManager.GetMLString(strCtrlTagName, Ctrl.Text);
                }
            }
            // The branches are exclusive, so a control is handled by the first type it matches.
            if (Ctrl is ItemPanel)
            {
                foreach (BaseItem baseItem in ((ItemPanel)Ctrl).Items)
                {
                    UpdateBaseItems(baseItem);
                }
            }
            else if (Ctrl is Bar)
            {
                foreach (BaseItem baseItem in ((Bar)Ctrl).Items)
                {
                    UpdateBaseItems(baseItem);
                }
            }
            else if (Ctrl is DevComponents.DotNetBar.TabControl)
            {
                foreach (DevComponents.DotNetBar.TabItem tabItem in ((DevComponents.DotNetBar.TabControl)Ctrl).Tabs)
                {
                    // Tabs are translated one level deep. A tab with an empty Tag or an empty
                    // display part keeps its text.
                    if (tabItem.Tag != null && !tabItem.Tag.ToString().Equals(string.Empty))
                    {
                        string strTabTagName = GlobalFunctions.GetTextPart(tabItem.Tag.ToString(), TextPart.DISPLAY_TEXT);
                        if (!string.IsNullOrEmpty(strTabTagName))
                        {
                            tabItem.Text = xmlResourceManager.GetMLString(strTabTagName, tabItem.Text);
                        }
                    }
                }
            }
            else if (Ctrl is ToolStrip)
            {
                foreach (ToolStripItem toolStripItem in ((ToolStrip)Ctrl).Items)
                {
                    UpdateBaseItemsForToolStrip(toolStripItem);
                }
            }
        }
    }
}
