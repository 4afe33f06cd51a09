/*
 * Loads settings into the controls of the options dialog and copies edited values back. It covers
 * the Quick Access Toolbar lists, the general, save, ladder and FBD preference pages, and the
 * factory reset action. The Populate, SetLadderPreferences and Show...FromIni methods read from
 * the windLDROptionsData field, the static WindLDROptionsData settings and its FbdPreferences
 * object. The SetNoOfColumns, SetCoil..., SetLineWidth and Update... methods write control values
 * back, and the ladder setters also refresh the ladder view. Command entries arrive as dictionary
 * keys of the form "name||tab", each with an optional bitmap, and both populate methods keep a
 * name that is on the QAT panel out of the commands panel. ValidateData and ValidatePath show a
 * message and return false on bad input, so callers can stop before saving.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Constants;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Objects;
using WindLDR.Globals.Functions;
using WindLDR.ConfigurationManagement;
using WindLDR.Serialization;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using MiscSettings = global::Globals.Globals.WindLDROptions.FBDPreferences;
using FBD.CommonEnumerations;
using Globals;
using DevComponents.DotNetBar.Command;
using System.Runtime.CompilerServices;

namespace WindLDR.DialogManager
{
    public partial class WindLDROptions : Form
    {
        #region Methods

        /// <summary>
        /// This method populates the command details onto the commands panel.
        /// </summary>
        private void PopulateCommandDetails(Dictionary<string, Bitmap> commandDetails)
        {
            ButtonItem commandItem = null;
            string commandName = string.Empty;
            string commandTabName = string.Empty;
            if (commandDetails == null)
            {
                return;
            }
            // Each key must contain "||" and is split at its last occurrence: "btnCut||Home" gives
            // the name "btnCut" and the tab part "Home". A key without "||" makes LastIndexOf
            // return -1, and Substring then throws.
            foreach (KeyValuePair<string, Bitmap> commands in commandDetails)
            {
                commandName = commands.Key.Substring(0, commands.Key.LastIndexOf("||"));
                commandTabName = commands.Key.Substring(commands.Key.LastIndexOf("||") + 2);
                commandItem = new DevComponents.DotNetBar.ButtonItem(commandName, commandTabName);

                // The bitmap is used at its own size here, whereas PopulateQATDetails rescales QAT
                // images to 18x18.
                if (commands.Value != null)
                    commandItem.Image = commands.Value;

                commandItem.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
                commandItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                // Every button, on either panel, shares the buttonItem_Click handler, so that
                // handler has to work out from the sender which item was clicked.
                commandItem.Click += new EventHandler(buttonItem_Click);
                // The lookup is by item name, so a command already on the QAT panel is not offered
                // again in the commands panel.
                if (!QATPanel.Items.Contains(commandName))
                {
                    commandsPanel.Items.Add(commandItem);
                }
            }
            commandsPanel.Refresh();

            // The Add button is enabled only when there is something to add. If nothing is
            // selected yet, the first command is checked so that Add has a target.
            if (commandsPanel.Items.Count > 0)
            {
                btnAdd.Enabled = true;
                if (commandsPanel.SelectedItems.Count == 0)
                {
                    commandsPanel.Focus();
                    ((DevComponents.DotNetBar.ButtonItem)commandsPanel.Items[0]).Checked = true;
                }
            }
            else
                btnAdd.Enabled = false;
        }

        /// <summary>
        /// This method populates the QAT details onto the QAT panel and the commands panel.
        /// </summary>
        private void PopulateQATDetails(bool selectedQATItems)
        {
            string commandName = string.Empty;
            string commandTabName = string.Empty;
            ButtonItem commandItem = null;

            // The QAT panel is cleared and rebuilt from scratch, so calling this again never
            // duplicates items. The commands panel is not cleared; items are only removed from it.
            QATPanel.Items.Clear();

            Dictionary<string, Bitmap> qatItems;
            // True loads the user's saved QAT selection, and false loads the default set, as used
            // when resetting the toolbar.
            if (selectedQATItems)
            {
                qatItems = windLDROptionsData.SelectedQATItems;
            }
            else
            {
                qatItems = windLDROptionsData.DefaultQATItems;
            }
            foreach (KeyValuePair<string, Bitmap> commands in qatItems)
            {
                // Unlike PopulateCommandDetails, both parts are trimmed here, so spaces around
                // "||" in a key do not end up in the name.
                commandName = commands.Key.Substring(0, commands.Key.LastIndexOf("||")).Trim();
                commandTabName = commands.Key.Substring(commands.Key.LastIndexOf("||") + 2).Trim();
                commandItem = new DevComponents.DotNetBar.ButtonItem(commandName, commandTabName);

                if (commands.Value != null)
                    commandItem.Image = new Bitmap(commands.Value, new Size(18, 18));

                commandItem.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
                commandItem.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                commandItem.Click += new EventHandler(buttonItem_Click);
                // Items whose name is not a known command are silently left off. An accepted item
                // is removed from the commands panel by name, so one command never appears in both
                // lists.
                if (SupportedQATItem(commandName))
                {
                    QATPanel.Items.Add(commandItem);
                    if (commandsPanel.Items.Contains(commandName))
                    {
                        commandsPanel.Items.Remove(commandName);
                    }
                }
            }
            QATPanel.Refresh();
            commandsPanel.Refresh();

            // The first QAT item is checked so that the Remove button has a target as soon as it
            // is enabled.
            if (QATPanel.Items.Count > 0)
            {
                // Enable the remove button
                btnRemove.Enabled = true;
                ((DevComponents.DotNetBar.ButtonItem)QATPanel.Items[0]).Checked = true;
            }
            else
            {
                btnRemove.Enabled = false;
            }

            if (commandsPanel.Items.Count > 0)
            {
                // Enable the Qick Access Button Add button
                btnAdd.Enabled = true;
                commandsPanel.Focus();
                // Focus moves to the commands panel before checking for a selection, and an
                // existing selection is kept rather than replaced.
                if (commandsPanel.SelectedItems.Count == 0)
                {
                    ((DevComponents.DotNetBar.ButtonItem)commandsPanel.Items[0]).Checked = true;
                }
            }
            else
            {
                btnAdd.Enabled = false;
            }
        }

        /// <summary>
        /// Accepts a QAT item only if it is undo or redo, or if its name matches the name part of
        /// some key in any tab's dictionary inside windLDROptionsData.CommandDetails. Returns false
        /// when nothing matches, including when CommandDetails is empty.
        /// </summary>
        private bool SupportedQATItem(string itemName)
        {
            var rtn = false;
            // Undo and redo are accepted without a lookup, so they are kept even though the
            // command dictionaries need not list them.
            if (itemName == "btnRedo" || itemName == "btnUndo")
            {
                return true;
            }

            foreach (KeyValuePair<string, Dictionary<string, Bitmap>> cmdItem in windLDROptionsData.CommandDetails)
            {
                foreach (KeyValuePair<string, Bitmap> commands in cmdItem.Value)
                {
                    // The name is compared untrimmed. The inner break stops at the first match,
                    // and the rtn check below then leaves the outer loop too.
                    if (commands.Key.Substring(0, commands.Key.LastIndexOf("||")) == itemName)
                    {
                        rtn = true;
                        break;
                    }
                }
                if (rtn == true)
                {
                    break;
                }
            }
            return rtn;
        }

        /// <summary>
        /// this method populates the general data.
        /// </summary>
        private void PopulateGeneralTab()
        {
            // The language list is rebuilt in a fixed order on every call, so English is always
            // index 0, and the fallbacks below rely on that.
            cmbLangauge.Items.Clear();
            cmbLangauge.Items.Add(Languages.English.ToString());
            cmbLangauge.Items.Add(Languages.Japanese.ToString());
            cmbLangauge.Items.Add(Languages.Korean.ToString());
            cmbLangauge.Items.Add(Languages.TraditionalChinese.ToString());
            cmbLangauge.Items.Add(Languages.SimplifiedChinese.ToString());

            // A stored theme name is assigned as text. With no stored value, the first theme in
            // the combo is selected, if there is one.
            if (!windLDROptionsData.ThemeColor.Equals(string.Empty))
            {
                cboThemeColor.Text = windLDROptionsData.ThemeColor;
            }
            else
            {
                if (cboThemeColor.Items.Count > 0)
                    cboThemeColor.SelectedIndex = 0;
            }

            int selectedIndex = 0;
            // Sets the screen tip style
            if (!windLDROptionsData.ScreenTipStyle.Equals(string.Empty))
            {
                switch (windLDROptionsData.ScreenTipStyle)
                {
                    case "Show feature descriptions in ScreenTips":
                        selectedIndex = 0;
                        break;
                    case "Don't show feature descriptions in ScreenTips":
                        selectedIndex = 1;
                        break;
                    case "Don't show ScreenTips":
                        selectedIndex = 2;
                        break;
                }
            }

            //combo index data has to be set up in same flow
            if (cboScreenTipStyle.Items.Count > 0)
            {
                // This guards against a combo holding fewer entries than the mapping expects; for
                // example, index 2 with only two items falls back to 0.
                if (selectedIndex < cboScreenTipStyle.Items.Count)
                {
                    cboScreenTipStyle.SelectedIndex = selectedIndex;
                }
                else
                {
                    cboScreenTipStyle.SelectedIndex = 0;
                }
            }

            //Sets the startup language
            if (!string.IsNullOrEmpty(windLDROptionsData.StartupLanguage))
            {
                // FindStringExact returns -1 when the stored language is not in the list, and the
                // next line then falls back to index 0, which is English.
                cmbLangauge.SelectedIndex = cmbLangauge.ComboBoxEx.FindStringExact(windLDROptionsData.StartupLanguage);
                if (cmbLangauge.SelectedIndex == -1)
                    cmbLangauge.SelectedIndex = 0;
            }
            else
            {
                if (cmbLangauge.Items.Count > 0)
                    cmbLangauge.SelectedIndex = cmbLangauge.ComboBoxEx.FindStringExact(Languages.English.ToString());
            }

            // The port numbers come from the WindLDROptionsData singleton, and the IME and
            // auto-complete flags come from the static LadderPreferences, not from the
            // windLDROptionsData field.
            intInputEditPortNumber.Value = WindLDROptionsData.Instance.EditPortNumber;
            intInputSimulationPortNumber.Value = WindLDROptionsData.Instance.SimulationPortNumber;
            chkDisableIME.Checked = WindLDROptionsData.LadderPreferences.IsIMEDisabled;
            chkTagNameAutoComplete.Checked = WindLDROptionsData.LadderPreferences.IsTagNameAutoCompleteChecked;
        }

        /// <summary>
        /// This method populates the save tab details.
        /// </summary>
        private void PopulateSaveTab()
        {
            // When the dialog is opened from the monitor application, or when the current PLC type
            // does not support auto save, every save control is disabled in one chained
            // assignment. Their values are then not loaded.
            if (invoker == TALVINIAApplications.MONITOR || (!(PLCTypeDependentFunctionality.Instance.SupportsAutoSave())))
            {
                chkAutomaticFileSave.Enabled = txtDefaultFileLocation.Enabled = txtBackupFileLocation.Enabled = btnBrowseBackupFile.Enabled = btnBrowseDefaultFile.Enabled = lblBackupFileLocation.Enabled = lblDefaultFileLocation.Enabled = intInputAutomaticFileSaveDuration.Enabled = lblMinutes.Enabled = false;
            }
            else
            {
                chkAutomaticFileSave.Checked = windLDROptionsData.AutomaticFileSave;
                // The duration box is usable only while auto save is checked, the same rule
                // chkAutomaticFileSave_CheckedChanged applies when the user toggles it.
                intInputAutomaticFileSaveDuration.Enabled = chkAutomaticFileSave.Checked;
                intInputAutomaticFileSaveDuration.Value = windLDROptionsData.AutomaticFileSaveDuration;
            }

            // The default file location is filled in on both branches, even when its text box is
            // disabled.
            txtDefaultFileLocation.TextBox.Text = windLDROptionsData.DefaultFileLocation;
        }

        /// <summary>
        /// This method formats the KEY of the dictionary to assign to the list box items.
        /// </summary>
        private string GetFormattedCommandKeyValue()
        {
            // Extracts the command key from the selected combo text: the part after the last "-"
            // and before the last occurrence of the localised "Tab" word. For "Home - Cut Tab",
            // with the resource returning "Tab", the start is just after "-", the end is at "Tab",
            // and the trimmed result is "Cut".
            string commandToBeAdded = ((object)this.cboCommands.SelectedItem).ToString();
            int commandStartIndex = 0;
            int commandEndIndex = 0;
            string commandKey = string.Empty;

            // If there is no "-", LastIndexOf returns -1, so the start becomes 0 and the slice
            // begins at the start of the text.
            commandStartIndex = commandToBeAdded.LastIndexOf("-") + 1;
            commandEndIndex = commandToBeAdded.LastIndexOf(xmlResourceManager.GetMLString("IDS_Tab", "Tab"));

            if (commandStartIndex != -1 && commandEndIndex != -1)
            {
                commandKey = commandToBeAdded.Substring(commandStartIndex, commandEndIndex - commandStartIndex).Trim();
            }
            else
            {
                // When the "Tab" word is not found, the whole combo text is used as the key.
                commandKey = commandToBeAdded;
            }
            return commandKey;
        }

        /// <summary>
        /// This method will check whether the selected path is valid or not, and if it is valid, it returns true.
        /// </summary>
        /// <param name="path">String representing the directory in the file system</param>
        /// <returns>True if path is valid, else false</returns>
        private bool ValidatePath(string path)
        {
            // The checks run in order, and each one runs only if the previous checks passed, so
            // one failure skips the rest. A null path throws at the IndexOfAny call.
            XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
            bool isPathValid = true;
            /* Here are the
              Rules:
              1. Contains no characters from Path.GetInvalidPathChars()
              2. Does not look like a filename (does not have an extension)
              3. An existing path */

            if (path.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
            {
                isPathValid = false;
            }

            // Any name with an extension is rejected, even an existing folder: "C:\data.v2" fails
            // because GetExtension returns ".v2".
            if (isPathValid && !string.IsNullOrEmpty(Path.GetExtension(path)))
            {
                isPathValid = false;
            }

            if (isPathValid && !Directory.Exists(path))
            {
                isPathValid = false;
            }

            // At most one message is shown per call, whichever rule failed, and the caller gets
            // false so it can keep the dialog open.
            if (!isPathValid)
            {
                MessageBox.Show(xmlResourceManager.GetMLString("IDS_WINDLDROPTIONS_MESSAGE_01"), xmlResourceManager.GetMLString("IDS_WINDLDROPTIONS_CAPTION_01"));
            }

            return isPathValid;
        }

        #region NW1 Bug Changes
        private void SetNoOfColumns()
        {
            // The column count is stored only when the column number is fixed. Otherwise the
            // stored value stays as it was.
            if (WindLDROptionsData.LadderPreferences.IsRPRFixed == true)
            {
                // Convert.ToUInt16 throws for non-numeric text or values above 65535, so this
                // relies on ValidateData having passed first.
                WindLDROptionsData.LadderPreferences.RPRColumnNo = (Int32)Convert.ToUInt16(intInputNoOfLadderColumns.Text);
                if (ladder != null)
                {
                    // Continuation lines are removed before being added again, so the ladder is
                    // rebuilt for the new column count rather than carrying lines drawn for the
                    // old one.
                    ladder.RemoveContinuationLines();
                    ladder.AddContinuationLines(LadderEditorOperations.CMD_Options);
                }
            }
        }

        private void SetCoilWidth()
        {
            // Only the stored width changes here. Unlike SetCoilHeight, no ladder layout is
            // recalculated.
            WindLDROptionsData.LadderPreferences.CoilWidth = (UInt32)Convert.ToUInt16(intInputCoilWidth.Text);
        }

        private void SetCoilHeight()
        {
            WindLDROptionsData.LadderPreferences.CoilHeight = (UInt32)Convert.ToUInt16(intInputCoilHeight.Text);
            if (ladder != null)
            {
                // Rung start positions are recomputed after the height changes so that the open
                // ladder draws rungs at the new spacing.
                ladder.RecalculateRungStartPixels();
            }
        }

        private void SetLineWidth()
        {
            WindLDROptionsData.LadderPreferences.LadderLineWidth = (UInt32)Convert.ToUInt16(intInputLineWidth.Text);
        }

        #endregion

        /// <summary>
        /// Keeps the duration input usable only while automatic save is checked.
        /// </summary>
        private void chkAutomaticFileSave_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            intInputAutomaticFileSaveDuration.Enabled = chkAutomaticFileSave.Checked;
        }
        /// <summary>
        /// This method is used to Validate the data entered.
        /// </summary>
        /// <returns></returns>
        private bool ValidateData()
        {
            // Checks the fields in a fixed order: columns, coil height, coil width, line width,
            // then comment lines per coil. It stops at the first field that is empty or outside
            // its control's MinValue..MaxValue, shows that range and focuses that field. It
            // returns true only when every field passes.
            bool status = false;
            int minValue;
            int maxValue;

            // The text is parsed with Convert.ToUInt32, so it must be an unsigned number;
            // non-numeric or negative text throws rather than reaching the range message.
            if (string.IsNullOrEmpty(intInputNoOfLadderColumns.Text) || ((Int64)Convert.ToUInt32(intInputNoOfLadderColumns.Text) < intInputNoOfLadderColumns.MinValue) || ((Int64)Convert.ToUInt32(intInputNoOfLadderColumns.Text) > intInputNoOfLadderColumns.MaxValue))
            {
                minValue = intInputNoOfLadderColumns.MinValue;
                maxValue = intInputNoOfLadderColumns.MaxValue;

                MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("CONSTANT_VALUE_OUT_OF_RANGE"), minValue, maxValue), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                intInputNoOfLadderColumns.Focus();
            }
            else if (string.IsNullOrEmpty(intInputCoilHeight.Text) || ((Int64)Convert.ToUInt32(intInputCoilHeight.Text) < intInputCoilHeight.MinValue) || ((Int64)Convert.ToUInt32(intInputCoilHeight.Text) > intInputCoilHeight.MaxValue))
            {
                minValue = intInputCoilHeight.MinValue;
                maxValue = intInputCoilHeight.MaxValue;

                MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("CONSTANT_VALUE_OUT_OF_RANGE"), minValue, maxValue), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                intInputCoilHeight.Focus();
            }
            else if (string.IsNullOrEmpty(intInputCoilWidth.Text) || ((Int64)Convert.ToUInt32(intInputCoilWidth.Text) < intInputCoilWidth.MinValue) || ((Int64)Convert.ToUInt32(intInputCoilWidth.Text) > intInputCoilWidth.MaxValue))
            {
                minValue = intInputCoilWidth.MinValue;
                maxValue = intInputCoilWidth.MaxValue;

                MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("CONSTANT_VALUE_OUT_OF_RANGE"), minValue, maxValue), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                intInputCoilWidth.Focus();
            }
            else if (string.IsNullOrEmpty(intInputLineWidth.Text) || ((Int64)Convert.ToUInt32(intInputLineWidth.Text) < intInputLineWidth.MinValue) || ((Int64)Convert.ToUInt32(intInputLineWidth.Text) > intInputLineWidth.MaxValue))
            {
                minValue = intInputLineWidth.MinValue;
                maxValue = intInputLineWidth.MaxValue;

                MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("CONSTANT_VALUE_OUT_OF_RANGE"), minValue, maxValue), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                intInputLineWidth.Focus();
            }
            else if (string.IsNullOrEmpty(intInputTagCommentLine.Text) || ((Int64)Convert.ToUInt32(intInputTagCommentLine.Text) < intInputTagCommentLine.MinValue) || ((Int64)Convert.ToUInt32(intInputTagCommentLine.Text) > intInputTagCommentLine.MaxValue))
            {
                minValue = intInputTagCommentLine.MinValue;
                maxValue = intInputTagCommentLine.MaxValue;
                MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("CONSTANT_VALUE_OUT_OF_RANGE"), minValue, maxValue), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                intInputTagCommentLine.Focus();
            }
            else
            {
                // This is reached only when all five fields are in range, so callers may then use
                // the SetNoOfColumns, SetCoil... and SetLineWidth methods on this text.
                status = true;
            }

            return status;
        }

        /// <summary>
        /// Copies a LadderPreferences object into the ladder page controls, so the same method can
        /// show either stored or default preferences.
        /// </summary>
        private void SetLadderPreferences(LadderPreferences tempLadderPreferences)
        {
            int rprColumnNumber = 0;
            chkShowRungComment.Checked = tempLadderPreferences.CanDisplayRungComment;
            chkShowRung.Checked = tempLadderPreferences.CanDisplayLadderDiagram;
            // The separator box is checked only when the stored separator height is exactly 1; any
            // other height shows it unchecked.
            chkShowRungSeparator.Checked = ((tempLadderPreferences.RungSeperatorHeight == 1) ? true : false);
            chkShowRungName.Checked = tempLadderPreferences.CanShowTagName;
            chkShowAllocationNumber.Checked = tempLadderPreferences.CanShowAllocationNumber;
            chkShowMnemonics.Checked = tempLadderPreferences.CanDisplayMnemonics;

            chkFixNoColumns.Checked = tempLadderPreferences.IsRPRFixed;
            // With the column number not fixed, the continuous-rung option is hidden and cleared,
            // and the column input is disabled and filled with a constant from this class.
            if (!chkFixNoColumns.Checked)
            {
                chkShowRungContinuously.Visible = false;
                chkShowRungContinuously.Checked = false;
                intInputNoOfLadderColumns.Enabled = false;
                intInputNoOfLadderColumns.Text = WindLDROptions.DEFAULT_AUTOSAVE_DURATION.ToString();
            }
            else
            {
                chkShowRungContinuously.Checked = tempLadderPreferences.CanShowContinuousRung;
                intInputNoOfLadderColumns.Enabled = true;
            }

            rprColumnNumber = tempLadderPreferences.RPRColumnNo;
            // The column number is clamped to 9..20 for display: 5 shows as 9, 25 as 20 and 12 as
            // 12. The clamped value is written only when the column number is fixed, leaving the
            // disabled case untouched.
            if (9 > rprColumnNumber)
            {
                rprColumnNumber = 9;
            }
            else if (20 < rprColumnNumber)
            {
                rprColumnNumber = 20;
            }
            else
            {
                rprColumnNumber = tempLadderPreferences.RPRColumnNo;
            }

            if (chkFixNoColumns.Checked)
            {
                intInputNoOfLadderColumns.Text = rprColumnNumber.ToString();
            }

            intInputCoilWidth.Text = tempLadderPreferences.CoilWidth.ToString();
            intInputCoilHeight.Text = tempLadderPreferences.CoilHeight.ToString();
            intInputLineWidth.Text = tempLadderPreferences.LadderLineWidth.ToString();
            intInputTagCommentLine.Text = tempLadderPreferences.CommentLinesPerCoil.ToString();

            colorPickerRungLine.SelectedColor = tempLadderPreferences.LadderLineColor;
            colorPickerRungLineNumbers.SelectedColor = tempLadderPreferences.LineNumberColor;
            colorPickerCoilText.SelectedColor = tempLadderPreferences.CoilNameColor;
            colorPickerMonitoredValue.SelectedColor = tempLadderPreferences.MonitoredValueColor;
            colorPickerRungNumber.SelectedColor = tempLadderPreferences.RungIndexColor;
            colorPickerCursorBorder.SelectedColor = tempLadderPreferences.CursorBorderColor;
            colorPickerCursorBack.SelectedColor = tempLadderPreferences.CursorBackColor;
            colorPickerDeviceAddress.SelectedColor = tempLadderPreferences.TagColor;

            colorPickerHighlightMonitor.SelectedColor = tempLadderPreferences.HighlightMonitorColor;
            colorPickerHighlightOnlineEdit.SelectedColor = tempLadderPreferences.HighlightOnlineEditColor;
            colorPickerHighlightSimulation.SelectedColor = tempLadderPreferences.HighlightSimulationColor;

            // The background colour and the hidden tag-name column flag come from GlobalObjects
            // and windLDROptionsData, not from the parameter, so they are not affected by which
            // preferences object is passed in.
            colorPickerBackgroundColor.SelectedColor = GlobalObjects.BackgroundColor;
            chkHideTagEditorColumn.Checked = windLDROptionsData.IsTagNameColumnHidden;
            chkHostNameValidation.Checked = tempLadderPreferences.IsHostNameValidationChecked;
            chkEmailValidation.Checked = tempLadderPreferences.IsEmailValidationChecked;
            colorPickerUserDefinedMacroValue.SelectedColor = tempLadderPreferences.UserDefinedMacroColor;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // On the FBD tab, Alt+H and Alt+V jump to the horizontal and vertical grid size
            // inputs, and returning true stops further handling of the key. Other keys on that
            // tab, F1 included, go to the base handling.
            if (tabFBDPreference.IsSelected)
            {
                if (keyData == (Keys.Alt | Keys.H))
                {
                    this.integerInputHorizontal.Select();
                    return true;
                }

                if (keyData == (Keys.Alt | Keys.V))
                {
                    this.integerInputVerticle.Select();
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            else if (keyData == Keys.F1)
            {
                WindLDROptions_HelpButtonClicked(null, null);
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        private void InitGridRange()
        {

            // The localised format falls back to "{0}-{1}", so for inputs limited to 1 and 50 the
            // label reads "1-50".
            string rangeFormat = xmlResourceManager.GetMLString("GRID_RANGE_0", "{0}-{1}");
            string format = string.Format(rangeFormat, integerInputHorizontal.MinValue.ToString(), integerInputHorizontal.MaxValue.ToString());
            labelX21.Text = format;

            format = string.Format(rangeFormat, integerInputVerticle.MinValue.ToString(), integerInputVerticle.MaxValue.ToString());
            labelX22.Text = format;
        }

        private void btnFBDPreference_Click(object sender, EventArgs e)
        {
            // The six page buttons act as a radio group: all are cleared except the FBD one. Index
            // 5 must match the position of the FBD page in tbcMain.
            btnGeneral.Checked = false;
            btnSave.Checked = false;
            btnCustomize.Checked = false;
            btnResources.Checked = false;
            btnLadderPreferences.Checked = false;
            btnFBDPreference.Checked = true;
            tbcMain.SelectedTabIndex = 5;

        }

        /// <summary>
        /// Fills the FBD page from the shared FbdPreferences object in three parts: display text,
        /// colours and grid.
        /// </summary>
        private void LoadFbdPreferences()
        {
            MiscSettings fbdPreference = WindLDROptionsData.FbdPreferences;
            ShowTextDisplaySettingsFromIni(fbdPreference);
            ShowColorSettingsFromIni(fbdPreference);
            ShowGridSettingsFromIni(fbdPreference);
            return;
        }

        private void ShowTextDisplaySettingsFromIni(MiscSettings fbdPreference)
        {
            checkBoxFbdShowComment.Checked = fbdPreference.ShowComment;
            checkBoxFBDShowTag.Checked = fbdPreference.ShowFBDTagName;
        }

        private void ShowColorSettingsFromIni(MiscSettings fbdPreference)
        {
            colorPickerFBDBackGround.SelectedColor = fbdPreference.EditorBackGroundColor;
            colorPickerFbdComment.SelectedColor = fbdPreference.CommentColor;
            colorPickerFbdDeviceAddr.SelectedColor = fbdPreference.DeviceAddressColor;
            colorPickerFbdText.SelectedColor = fbdPreference.TextColor;
            colorPickerFunctionBlock.SelectedColor = fbdPreference.FunctionBlockColor;
            colorPickerFbdTerminals.SelectedColor = fbdPreference.TerminalsColor;
        }

        private void ShowGridSettingsFromIni(MiscSettings fbdPreference)
        {
            integerInputHorizontal.Value = fbdPreference.GridSize.Width;
            integerInputVerticle.Value = fbdPreference.GridSize.Height;

            colorPickerButtonGridColor.SelectedColor = fbdPreference.GridColor;
            // Only the box matching the stored style is checked. Any style other than Dot or Line
            // shows as None.
            if (fbdPreference.GridStyle == GridStyle.Dot)
            {
                checkBoxDot.Checked = true;
            }
            else if (fbdPreference.GridStyle == GridStyle.Line)
            {
                checkBoxLine.Checked = true;
            }
            else
            {
                checkBoxNone.Checked = true;
            }
        }

        /// <summary>
        /// Writes the FBD control values into the shared FbdPreferences object first, then saves
        /// that object to the ini file. Finally it tells the FBD graphics settings to reload, so
        /// open FBD editors see the new values. Reversing these steps would save or apply the old
        /// values.
        /// </summary>
        private void UpdateFbdPreferenceToIni(INIFile windLDRIniFile)
        {
            MiscSettings fbdPreference = WindLDROptionsData.FbdPreferences;
            UpdateDisplayText(fbdPreference);
            UpdateColorSettings(fbdPreference);
            UpdateGridSettings(fbdPreference);
            WindLDROptionsData.FbdPreferences.WriteIniSettings(windLDRIniFile);
            global::FBDScreenManager.FBDGraphicsSettings.Settings.UpateAllProperties();
        }
        private void UpdateDisplayText(MiscSettings fbdPreference)
        {
            fbdPreference.ShowComment = checkBoxFbdShowComment.Checked;
            fbdPreference.ShowFBDTagName = checkBoxFBDShowTag.Checked;
        }
        private void UpdateColorSettings(MiscSettings fbdPreference)
        {
            fbdPreference.EditorBackGroundColor = colorPickerFBDBackGround.SelectedColor;
            fbdPreference.CommentColor = colorPickerFbdComment.SelectedColor;
            fbdPreference.DeviceAddressColor = colorPickerFbdDeviceAddr.SelectedColor;
            fbdPreference.TextColor = colorPickerFbdText.SelectedColor;
            fbdPreference.FunctionBlockColor = colorPickerFunctionBlock.SelectedColor;
            fbdPreference.TerminalsColor = colorPickerFbdTerminals.SelectedColor;
        }
        private void UpdateGridSettings(MiscSettings fbdPreference)
        {
            fbdPreference.GridColor = colorPickerButtonGridColor.SelectedColor;
            // The None box wins over Dot, and Dot wins over Line. When neither None nor Dot is
            // checked, the style is Line.
            fbdPreference.GridStyle = checkBoxNone.Checked ? GridStyle.Plane : checkBoxDot.Checked ? GridStyle.Dot : GridStyle.Line;
            // The grid size is taken straight from the two integer inputs as width and height.
            fbdPreference.GridSize = new Size(integerInputHorizontal.Value, integerInputVerticle.Value);
        }
        /// <summary>
        /// Resets only the FBD controls. The defaults reach the settings and the ini file only when
        /// UpdateFbdPreferenceToIni later copies the controls back.
        /// </summary>
        private void btnFbdDefSettings_Click(object sender, EventArgs e)
        {

            SetDisplayTextDefaultValue();
            SetColorSettingDefValue();
            SetGridSettingsDefaultValue();
        }
        private void SetColorSettingDefValue()
        {
            // Each picker gets a fixed ARGB integer through Color.FromArgb.
            colorPickerFBDBackGround.SelectedColor = System.Drawing.Color.FromArgb(-2694932); //DefaultFbdEditorBackGroundColor
            colorPickerFbdComment.SelectedColor = System.Drawing.Color.FromArgb(-16775739);  //DefaultCommentColor
            colorPickerFbdDeviceAddr.SelectedColor = System.Drawing.Color.FromArgb(-16777216);  //DefaultDeviceAddressColor
            colorPickerFbdText.SelectedColor = System.Drawing.Color.FromArgb(-16777216); //DefaultTextColor
            colorPickerFunctionBlock.SelectedColor = System.Drawing.Color.FromArgb(-3539053); //DefaultFunctionBlockColor
            colorPickerFbdTerminals.SelectedColor = System.Drawing.Color.FromArgb(-877); //DefaultTerminalsColor
        }
        private void SetDisplayTextDefaultValue()
        {
            checkBoxFbdShowComment.Checked = true;
            checkBoxFBDShowTag.Checked = true;
        }
        private void SetGridSettingsDefaultValue()
        {
            colorPickerButtonGridColor.SelectedColor = System.Drawing.Color.FromArgb(-16777216); //(DefaultGridColor)
            // Dot and Line are cleared explicitly so that UpdateGridSettings maps the state to the
            // Plane style.
            checkBoxDot.Checked = false; //DotGridStyle
            checkBoxLine.Checked = false; //LineGridStyle
            checkBoxNone.Checked = true;  //(DefaultGridStyle)
            integerInputHorizontal.Value = 20; //DefaultGridHorizontalSize)
            integerInputVerticle.Value = 20; //(DefaultGridVerticalSize)
        }

        private void FactoryResetIniFlagWriting()
        {
            try
            {
                String strMessage = xmlResourceManager.GetMLString("FACTORY_RESET_0");
                String strCaption = xmlResourceManager.GetMLString("WARNING_0", "Warning");
                MessageBoxButtons messageBox = MessageBoxButtons.YesNoCancel;
                // Only Yes continues. No, Cancel or closing the box leaves the files and the
                // dialog unchanged.
                DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(strMessage, strCaption, messageBox, MessageBoxIcon.Warning);
                if (dialogResult == DialogResult.Yes)
                {
                    // Fills the ini, layout, layout-folder and user-location fields. Only the
                    // first and third are checked below.
                    GetIDECTEMPPath(out WindLDRIniFileName, out layoutFile, out layoutFileFolderPath, out userIDEClocation);

                    // Both the application's WINDLDR.ini and its Layout.xml must exist before the
                    // flag is written. Otherwise the user is told to reinstall.
                    if (File.Exists(WindLDRIniFileName)
                        && File.Exists(layoutFileFolderPath))
                    {
                        //Loading WindLDR.ini file

                        INIFile windLdrIniFile = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
                        // This only sets FactoryReset=1 in the Display section of the ini returned
                        // by INICollection for LadderSerialiser.INIFilePath. It then closes the
                        // dialog; nothing is reset here.
                        windLdrIniFile.WriteValue("Display", "FactoryReset", "1");
                        Close();
                    }
                    else
                    {
                        GlobalFunctions.ReInstallApplicationError();
                    }
                }

            }
            catch (Exception Ex)
            {
                // Any exception along the way is written to the console and reported with the same
                // reinstall message as missing files.
                System.Console.WriteLine("Error in Factory Reset: " + Ex.Message);
                GlobalFunctions.ReInstallApplicationError();
            }

        }

        /// <summary>
        /// Builds the paths through out parameters. For an application path of "C:\App", the ini
        /// path is "C:\App\WINDLDR.ini", and Path.GetFileName reduces "C:\App\Layout.xml" to
        /// "Layout.xml", so the third output is "C:\App\Layout.xml".
        /// </summary>
        private static void GetIDECTEMPPath(out string WindLDRIniFileName, out string layoutFile, out string layoutFileFolderPath, out string userIDEClocation)
        {
            WindLDRIniFileName = ConfigurationManager.ApplicationPath + "\\WINDLDR.ini";
            layoutFile = LadderSerialiser.LayoutFilePath;
            layoutFileFolderPath = ConfigurationManager.ApplicationPath + Path.DirectorySeparatorChar + Path.GetFileName(ConfigurationManager.ApplicationPath + "\\Layout.xml");
            // The user copy of the ini is placed under LadderSerialiser's temp folder. It is not
            // checked for existence by the factory reset.
            userIDEClocation = LadderSerialiser.TempFolderPath + "\\WINDLDR.ini";
        }

        private void btnFactoryReset_Click(object sender, EventArgs e)
        {
            FactoryResetIniFlagWriting();
        }

        private void chkAutoCommentImport_Click(object sender, EventArgs e)
        {
            // The three import triggers are enabled only while automatic comment import is
            // checked; their own checked states are left as they are.
            chkNewProject.Enabled = chkAutoCommentImport.Checked;
            chkOpenedUploaded.Enabled = chkAutoCommentImport.Checked;
            chkPlcChanged.Enabled = chkAutoCommentImport.Checked;
        }
        #endregion
    }
}
