/*
 * Drives the options dialog: on load it fills the General, Save, Customize, Ladder and FBD pages
 * from the shared WindLDROptionsData singleton and the INI file, then opens the page chosen by
 * tabIndex. The left-hand page buttons and tbcMain stay in step because each button handler checks
 * itself, unchecks the others and selects a fixed tab index. The Customize page moves command
 * buttons between commandsPanel and QATPanel. OK checks the input, copies the controls into
 * WindLDROptionsData and LadderPreferences, writes the INI keys, updates the open ladder and
 * serialises rung parameters before closing with DialogResult.OK.
 */
using CommonInterfaces;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;
using DevComponents.DotNetBar;
using WindLDR.DataClasses;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Functions;
using WindLDR.Globals.INIFileHandler;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.WindLDROptions;
using WindLDR.Serialization;

namespace WindLDR.DialogManager
{
	public partial class WindLDROptions : Form
	{
		/// <summary>
		/// Makes Ctrl+Backspace delete like a plain Backspace. It removes the selection if there is
		/// one, otherwise the single character before the caret. For "C:\abc" with the caret at 5,
		/// index 4 ('b') is removed and the caret moves to 4. At caret 0 with no selection nothing
		/// changes.
		/// </summary>
		private void txtFileLocation_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Back || e.Modifiers != Keys.Control)
			{
				return;
			}
			// Suppressing the key press stops the text box from inserting the character that
			// Ctrl+Backspace would otherwise produce.
			e.SuppressKeyPress = true;
			int selectionStart = ((TextBoxItem)sender).SelectionStart;
			if (!string.IsNullOrEmpty(((TextBoxItem)sender).SelectedText))
			{
				((TextBoxItem)sender).SelectedText = "";
			}
			else if (selectionStart != 0)
			{
				((TextBoxItem)sender).Text = ((TextBoxItem)sender).Text.Remove(selectionStart - 1, 1);
				((TextBoxItem)sender).SelectionStart = selectionStart - 1;
			}
		}

		private void AddControlsForErrorCheckOption()
		{
		}

		private void WindLDROptions_Load(object sender, EventArgs e)
		{
			// The order in which these three items are added fixes the indexes 0, 1 and 2 that
			// btnOK_Click maps back to screen-tip style strings.
			cboScreenTipStyle.Items.Clear();
			cboScreenTipStyle.Items.Add(showCompleteScreenTips);
			cboScreenTipStyle.Items.Add(showShortScreenTips);
			cboScreenTipStyle.Items.Add(noScreenTips);
			commandDetailsContainer.Control = commandsPanel;
			QATPanelContainer.Control = QATPanel;
			// The three Populate calls and the choice of starting page run only when the singleton
			// is not null. The ladder and FBD preferences below are loaded in either case.
			windLDROptionsData = WindLDROptionsData.Instance;
			if (windLDROptionsData != null)
			{
				PopulateGeneralTab();
				PopulateSaveTab();
				PopulateCustomizeTab();
				// Index 2 opens Customize, 4 Ladder and 5 FBD. Any other value, including 1 and 3,
				// falls back to the General page.
				switch (tabIndex)
				{
				case 2:
					btnCustomize_Click(sender, e);
					break;
				case 4:
					btnLadderPreferences_Click(sender, e);
					break;
				case 5:
					btnFBDPreference_Click(sender, e);
					break;
				default:
					btnGeneral_Click(sender, e);
					break;
				}
			}
			SetLadderPreferences(WindLDROptionsData.LadderPreferences);
			LoadFbdPreferences();
			// Each auto-comment key defaults to 1 when it is missing, so the boxes start checked.
			// The three sub-options can be changed only while the main auto-comment box is
			// checked.
			if (PLCTypeDependentFunctionality.Instance.SupportsAutoCommentImportForGeneralOfWindLDROptions())
			{
				INIFile iniFile = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
				chkAutoCommentImport.Checked = iniFile.ReadValue("WindLDROptions", "AutoCommentImportForSDRSIR", 1) == 1;
				chkNewProject.Checked = iniFile.ReadValue("WindLDROptions", "AutoCommentImport_NewProject", 1) == 1;
				chkNewProject.Enabled = chkAutoCommentImport.Checked;
				chkOpenedUploaded.Checked = iniFile.ReadValue("WindLDROptions", "AutoCommentImport_OpenUploadProject", 1) == 1;
				chkOpenedUploaded.Enabled = chkAutoCommentImport.Checked;
				chkPlcChanged.Checked = iniFile.ReadValue("WindLDROptions", "AutoCommentImport_PLCTypeChange", 1) == 1;
				chkPlcChanged.Enabled = chkAutoCommentImport.Checked;
			}
			else
			{
				lblAutocommentimport.Visible = false;
				chkAutoCommentImport.Visible = false;
				itemContainer39.Visible = false;
				itemContainer59.Visible = false;
				itemContainer60.Visible = false;
			}
			btnCheckForUpdates.Enabled = PLCTypeDependentFunctionality.Instance.SupportsCheckForUpdatesForResourcesOfWindLDROptions();
			chkTagNameAutoComplete.Visible = PLCTypeDependentFunctionality.Instance.SupportsTagNamesAutoCompleteForGeneralOfWindLDROptions();
			// The FBD preferences page button appears only for FT1A PLC types.
			btnFBDPreference.Visible = GlobalFunctions.IsFT1A(GlobalFunctions.PLCType);
			if (!GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType))
			{
				itemContainer62.Visible = false;
			}
		}

		private void WindLDROptions_Shown(object sender, EventArgs e)
		{
			// Gives focus to OK once the form is visible, so Enter accepts the dialog.
			btnOk.Focus();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Asks for confirmation when the column setting is about to change: either fixing is
			// newly turned on, or it stays fixed with a different count (stored 10, input 12).
			// Turning fixing off does not prompt. Answering No puts the checkbox and the input
			// back to the stored values and keeps the dialog open.
			if ((!WindLDROptionsData.LadderPreferences.IsRPRFixed && chkFixNoColumns.Checked) || (WindLDROptionsData.LadderPreferences.IsRPRFixed && WindLDROptionsData.LadderPreferences.RPRColumnNo != intInputNoOfLadderColumns.Value))
			{
				string message = xmlResourceManager.GetMLString("CHANGE_NO_OF_COLS_WARNING", "Changing the no. of columns may take several minutes. Do you want to continue?");
				string caption = xmlResourceManager.GetMLString("WARNING_0", "Warning");
				if (MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
				{
					chkFixNoColumns.Checked = WindLDROptionsData.LadderPreferences.IsRPRFixed;
					intInputNoOfLadderColumns.Enabled = WindLDROptionsData.LadderPreferences.IsRPRFixed;
					intInputNoOfLadderColumns.Value = WindLDROptionsData.LadderPreferences.RPRColumnNo;
					return;
				}
			}
			INIFile iniFile = INICollection.Instance.GetINIFile(LadderSerialiser.INIFilePath);
			LadderPreferences ladderPreferences = WindLDROptionsData.LadderPreferences;
			// The theme colour is stored before validation, so a failed validation below still
			// leaves the new value in WindLDROptionsData.
			windLDROptionsData.ThemeColor = cboThemeColor.Text;
			// When ValidateData fails, the form is repainted and stays open with nothing else
			// applied.
			if (!ValidateData())
			{
				Update();
				return;
			}
			if (cboScreenTipStyle.SelectedItem != null)
			{
				// The selected index maps back to a fixed English string in the order set in
				// WindLDROptions_Load. With no selection, an empty string is stored instead.
				switch (cboScreenTipStyle.SelectedIndex)
				{
				case 2:
					windLDROptionsData.ScreenTipStyle = "Don't show ScreenTips";
					break;
				case 1:
					windLDROptionsData.ScreenTipStyle = "Don't show feature descriptions in ScreenTips";
					break;
				case 0:
					windLDROptionsData.ScreenTipStyle = "Show feature descriptions in ScreenTips";
					break;
				}
			}
			else
			{
				windLDROptionsData.ScreenTipStyle = string.Empty;
			}
			// The old values are kept so that IsAutoSaveSettingsChanged is raised only when the
			// flag or the duration differs from before.
			bool automaticFileSave = windLDROptionsData.AutomaticFileSave;
			int automaticFileSaveDuration = windLDROptionsData.AutomaticFileSaveDuration;
			windLDROptionsData.AutomaticFileSave = chkAutomaticFileSave.Checked;
			windLDROptionsData.AutomaticFileSaveDuration = intInputAutomaticFileSaveDuration.Value;
			// These two keys are written before the path check below, so a rejected path returns
			// with the autosave values already saved to the INI file.
			iniFile.WriteValue("WindLDROptions", "AutomaticSave", windLDROptionsData.AutomaticFileSave.ToString());
			iniFile.WriteValue("WindLDROptions", "AutomaticSaveDuration", windLDROptionsData.AutomaticFileSaveDuration.ToString());
			if (automaticFileSave != windLDROptionsData.AutomaticFileSave || automaticFileSaveDuration != intInputAutomaticFileSaveDuration.Value)
			{
				windLDROptionsData.IsAutoSaveSettingsChanged = true;
			}
			// An empty default location is accepted as is. A non-empty one must pass ValidatePath,
			// otherwise focus moves to the field and the dialog stays open.
			if (!string.IsNullOrEmpty(txtDefaultFileLocation.TextBox.Text) && !ValidatePath(txtDefaultFileLocation.TextBox.Text))
			{
				txtDefaultFileLocation.Focus();
				return;
			}
			windLDROptionsData.DefaultFileLocation = txtDefaultFileLocation.TextBox.Text;
			// Each Set call copies one input into LadderPreferences. Some of them also make the
			// open ladder recalculate its rung positions.
			SetNoOfColumns();
			SetCoilWidth();
			SetCoilHeight();
			SetLineWidth();
			SetTagCommentLines();
			// ladder can be null, for example when no program is open. Every ladder call in this
			// form is guarded the same way.
			if (ladder != null)
			{
				ladder.RecalculateRungStartPixels();
			}
			ladderPreferences.CanShowAllocationNumber = chkShowAllocationNumber.Checked;
			// Tag names and allocation numbers are shown as opposites: exactly one of the two is
			// enabled.
			ladderPreferences.CanShowTagName = !chkShowAllocationNumber.Checked;
			ladderPreferences.CanDisplayMnemonics = chkShowMnemonics.Checked;
			ladderPreferences.CanDisplayLadderDiagram = chkShowRung.Checked;
			ladderPreferences.CanDisplayRungComment = chkShowRungComment.Checked;
			// The separator checkbox becomes a height of 1 when checked and 0 when unchecked.
			ladderPreferences.RungSeperatorHeight = chkShowRungSeparator.Checked ? 1u : 0u;
			// SetFixNoOfCoulmns must run before SetShowRungContinuously, because the latter reads
			// the IsRPRFixed value that it has just updated.
			SetFixNoOfCoulmns();
			SetShowRungContinuously();
			ladderPreferences.LadderLineColor = colorPickerRungLine.SelectedColor;
			ladderPreferences.LineNumberColor = colorPickerRungLineNumbers.SelectedColor;
			// The coil text colour is written both to the preferences and to the global text
			// colour in one assignment.
			GlobalObjects.TextColor = (ladderPreferences.CoilNameColor = colorPickerCoilText.SelectedColor);
			ladderPreferences.MonitoredValueColor = colorPickerMonitoredValue.SelectedColor;
			GlobalObjects.BackgroundColor = colorPickerBackgroundColor.SelectedColor;
			ladderPreferences.RungIndexColor = colorPickerRungNumber.SelectedColor;
			ladderPreferences.TagColor = colorPickerDeviceAddress.SelectedColor;
			ladderPreferences.CursorBackColor = colorPickerCursorBack.SelectedColor;
			ladderPreferences.CursorBorderColor = colorPickerCursorBorder.SelectedColor;
			ladderPreferences.HighlightMonitorColor = colorPickerHighlightMonitor.SelectedColor;
			ladderPreferences.HighlightOnlineEditColor = colorPickerHighlightOnlineEdit.SelectedColor;
			ladderPreferences.HighlightSimulationColor = colorPickerHighlightSimulation.SelectedColor;
			ladderPreferences.UserDefinedMacroColor = colorPickerUserDefinedMacroValue.SelectedColor;
			WindLDROptionsData.LadderPreferences.IsIMEDisabled = chkDisableIME.Checked;
			iniFile.WriteValue("WindLDROptions", "IMEDisable", WindLDROptionsData.LadderPreferences.IsIMEDisabled.ToString());
			WindLDROptionsData.LadderPreferences.IsHostNameValidationChecked = chkHostNameValidation.Checked;
			string value = (chkHostNameValidation.Checked ? "1" : "0");
			iniFile.WriteValue("WindLDROptions", "ValidateHostName", value);
			WindLDROptionsData.LadderPreferences.IsEmailValidationChecked = chkEmailValidation.Checked;
			value = (chkEmailValidation.Checked ? "1" : "0");
			iniFile.WriteValue("WindLDROptions", "ValidateEmailAddress", value);
			// The QAT list is rebuilt from scratch in panel order. Each key is the item name and
			// text joined by "||", such as "name||text". The image is stored as a new Bitmap, or
			// null when the button has no image.
			windLDROptionsData.SelectedQATItems.Clear();
			if (QATPanel.Items.Count > 0)
			{
				for (int i = 0; i < QATPanel.Items.Count; i++)
				{
					if (((ButtonItem)QATPanel.Items[i]).Image != null)
					{
						windLDROptionsData.SelectedQATItems.Add(QATPanel.Items[i].Name + "||" + QATPanel.Items[i].Text, new Bitmap(((ButtonItem)QATPanel.Items[i]).Image));
					}
					else
					{
						windLDROptionsData.SelectedQATItems.Add(QATPanel.Items[i].Name + "||" + QATPanel.Items[i].Text, null);
					}
				}
			}
			windLDROptionsData.PlaceQATBelowRibbon = chkPlaceQATBelowRibbon.Checked;
			// IsLanguageChanged is raised only when the chosen language differs from the stored
			// one, and the new language is stored only in that case.
			if (!windLDROptionsData.StartupLanguage.Equals(cmbLangauge.SelectedItem.ToString()))
			{
				windLDROptionsData.IsLanguageChanged = true;
				windLDROptionsData.StartupLanguage = cmbLangauge.SelectedItem.ToString();
			}
			windLDROptionsData.IsTagNameColumnHidden = chkHideTagEditorColumn.Checked;
			// The INI key "ScreeTipStyle" is spelled this way here; a reader looking up the same
			// value has to use the same spelling.
			iniFile.WriteValue("WindLDROptions", "ThemeColor", windLDROptionsData.ThemeColor);
			iniFile.WriteValue("WindLDROptions", "ScreeTipStyle", windLDROptionsData.ScreenTipStyle);
			iniFile.WriteValue("WindLDROptions", "SelectedLanguage", windLDROptionsData.StartupLanguage);
			iniFile.WriteValue("WindLDROptions", "BackupFileLocation", windLDROptionsData.BackupFileLocation);
			iniFile.WriteValue("WindLDROptions", "DefaultSaveLocation", windLDROptionsData.DefaultFileLocation);
			iniFile.WriteValue("WindLDROptions", "HideTagColumnInTCE", windLDROptionsData.IsTagNameColumnHidden.ToString());
			windLDROptionsData.IsAutocommentimportSIDI = chkAutoCommentImport.Checked;
			value = (chkAutoCommentImport.Checked ? "1" : "0");
			iniFile.WriteValue("WindLDROptions", "AutoCommentImportForSDRSIR", value);
			windLDROptionsData.IsNewprojectCreated = chkNewProject.Checked;
			value = (chkNewProject.Checked ? "1" : "0");
			iniFile.WriteValue("WindLDROptions", "AutoCommentImport_NewProject", value);
			windLDROptionsData.IsProjectOpenedUploaded = chkOpenedUploaded.Checked;
			value = (chkOpenedUploaded.Checked ? "1" : "0");
			iniFile.WriteValue("WindLDROptions", "AutoCommentImport_OpenUploadProject", value);
			windLDROptionsData.IsPLCChange = chkPlcChanged.Checked;
			value = (chkPlcChanged.Checked ? "1" : "0");
			iniFile.WriteValue("WindLDROptions", "AutoCommentImport_PLCTypeChange", value);
			UpdateFbdPreferenceToIni(iniFile);
			// Both web port numbers are saved to the singleton and written to the INI file as
			// decimal text.
			WindLDROptionsData.Instance.SimulationPortNumber = intInputSimulationPortNumber.Value;
			WindLDROptionsData.Instance.EditPortNumber = intInputEditPortNumber.Value;
			iniFile.WriteValue("WindLDROptions", "WebEditPortNumber", WindLDROptionsData.Instance.EditPortNumber.ToString());
			iniFile.WriteValue("WindLDROptions", "WebSimulationPortNumber", WindLDROptionsData.Instance.SimulationPortNumber.ToString());
			WindLDROptionsData.LadderPreferences.IsTagNameAutoCompleteChecked = chkTagNameAutoComplete.Checked;
			iniFile.WriteValue("WindLDROptions", "CompleteTagNames", WindLDROptionsData.LadderPreferences.IsTagNameAutoCompleteChecked.ToString());
			// The ladder preferences ([Coil], [Display], [Font]), read again at the next start.
			new LadderSerialiser().WriteRungParamters();
			// DialogResult becomes OK only after every write above has run. Any early return
			// leaves the dialog open without it.
			base.DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// A continuous rung is allowed only while the column count is fixed. Checking the box
		/// while columns are not fixed still stores false. The ladder then refreshes its per-rung
		/// layout.
		/// </summary>
		private void SetShowRungContinuously()
		{
			if (!WindLDROptionsData.LadderPreferences.IsRPRFixed && chkShowRungContinuously.Checked)
			{
				WindLDROptionsData.LadderPreferences.CanShowContinuousRung = false;
			}
			else
			{
				WindLDROptionsData.LadderPreferences.CanShowContinuousRung = chkShowRungContinuously.Checked;
			}
			if (ladder != null)
			{
				ladder.SetRPRInfo();
			}
		}

		private void SetTagCommentLines()
		{
			// Convert.ToUInt16 expects the text to hold a whole number from 0 to 65535 and throws
			// for anything else.
			WindLDROptionsData.LadderPreferences.CommentLinesPerCoil = Convert.ToUInt16(intInputTagCommentLine.Text);
			if (ladder != null)
			{
				ladder.RecalculateRungStartPixels();
			}
		}

		/// <summary>
		/// Handles the fixed-column setting. A change of the checkbox is flagged on the ladder
		/// before the preference is stored. When columns are fixed, the count comes from the input,
		/// or DEFAULT_AUTOSAVE_DURATION if the input is empty, and continuation lines are added.
		/// When columns are not fixed, the count goes back to DEFAULT_AUTOSAVE_DURATION, continuous
		/// display is turned off and continuation lines are removed.
		/// </summary>
		private void SetFixNoOfCoulmns()
		{
			if (WindLDROptionsData.LadderPreferences.IsRPRFixed != chkFixNoColumns.Checked)
			{
				// The change flag is set only when the fixed state actually flips, not when only
				// the count changes.
				if (ladder != null)
				{
					((WindLDR.DataClasses.Program)(object)ladder).IsFixNoOfColsCheckChanged = true;
				}
				WindLDROptionsData.LadderPreferences.IsRPRFixed = chkFixNoColumns.Checked;
			}
			if (WindLDROptionsData.LadderPreferences.IsRPRFixed)
			{
				if (string.IsNullOrEmpty(intInputNoOfLadderColumns.Text))
				{
					WindLDROptionsData.LadderPreferences.RPRColumnNo = DEFAULT_AUTOSAVE_DURATION;
				}
				else
				{
					WindLDROptionsData.LadderPreferences.RPRColumnNo = Convert.ToInt16(intInputNoOfLadderColumns.Text);
				}
				if (ladder != null)
				{
					ladder.SetRPRInfo();
					ladder.AddContinuationLines(LadderEditorOperations.NoOfColumnsChanged);
					ladder.RecalculateRungStartPixels();
				}
			}
			else
			{
				WindLDROptionsData.LadderPreferences.RPRColumnNo = DEFAULT_AUTOSAVE_DURATION;
				WindLDROptionsData.LadderPreferences.CanShowContinuousRung = false;
				if (ladder != null)
				{
					ladder.SetRPRInfo();
					ladder.RemoveContinuationLines();
					ladder.RecalculateRungStartPixels();
				}
			}
		}

		/// <summary>
		/// Opens page 0. Every page button follows the same pattern: check itself, uncheck the
		/// others, select its tab index, then focus OK.
		/// </summary>
		private void btnGeneral_Click(object sender, EventArgs e)
		{
			btnGeneral.Checked = true;
			btnSave.Checked = false;
			btnCustomize.Checked = false;
			btnResources.Checked = false;
			tbcMain.SelectedTabIndex = 0;
			btnLadderPreferences.Checked = false;
			btnFBDPreference.Checked = false;
			btnLadderPreferences.Checked = false;
			cboScreenTipStyle.Focus();
			btnOk.Focus();
		}

		/// <summary>
		/// Opens page 1 (Save).
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			btnGeneral.Checked = false;
			btnSave.Checked = true;
			btnCustomize.Checked = false;
			btnResources.Checked = false;
			btnLadderPreferences.Checked = false;
			btnFBDPreference.Checked = false;
			tbcMain.SelectedTabIndex = 1;
			btnOk.Focus();
		}

		/// <summary>
		/// Opens page 2 (Customize). WindLDROptions_Load also calls this directly when tabIndex is
		/// 2.
		/// </summary>
		private void btnCustomize_Click(object sender, EventArgs e)
		{
			btnGeneral.Checked = false;
			btnSave.Checked = false;
			btnCustomize.Checked = true;
			btnResources.Checked = false;
			btnLadderPreferences.Checked = false;
			btnFBDPreference.Checked = false;
			tbcMain.SelectedTabIndex = 2;
			btnOk.Focus();
		}

		/// <summary>
		/// Opens page 3 (Resources). WindLDROptions_Load has no case that starts on this page.
		/// </summary>
		private void btnResources_Click(object sender, EventArgs e)
		{
			btnGeneral.Checked = false;
			btnSave.Checked = false;
			btnCustomize.Checked = false;
			btnResources.Checked = true;
			btnLadderPreferences.Checked = false;
			btnFBDPreference.Checked = false;
			tbcMain.SelectedTabIndex = 3;
			btnOk.Focus();
		}

		private void btnBrowseDefaultFile_Click(object sender, EventArgs e)
		{
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
			{
				txtDefaultFileLocation.TextBox.Text = folderBrowserDialog1.SelectedPath;
			}
		}

		/// <summary>
		/// Shared click handler for the items in the command panels. Clicking the item that is
		/// already first in the selection does nothing. Otherwise each selected item takes the
		/// sender's Checked value from before the click, and then the sender is toggled. For
		/// example, if the sender is unchecked and another item is checked, the other item becomes
		/// unchecked and the sender becomes checked.
		/// </summary>
		private void buttonItem_Click(object sender, EventArgs e)
		{
			if (((ButtonItem)sender).Parent.ContainerControl is ItemPanel { SelectedItems: { Count: > 0 } } itemPanel && itemPanel.SelectedItems[0] == sender)
			{
				return;
			}
			foreach (BaseItem selectedItem in ((ItemPanel)((ButtonItem)sender).Parent.ContainerControl).SelectedItems)
			{
				((ButtonItem)selectedItem).Checked = ((ButtonItem)sender).Checked;
			}
			((ButtonItem)sender).Checked = !((ButtonItem)sender).Checked;
		}

		/// <summary>
		/// Moves the first selected command into QATPanel. Afterwards the item now at the former
		/// index in commandsPanel, if there is one, is checked so that Add can be pressed again at
		/// once. The moved item stays checked in the QAT, and the QAT scrolls to its end.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			int index = 0;
			if (commandsPanel.SelectedItems.Count > 0)
			{
				ButtonItem buttonItem = (ButtonItem)commandsPanel.SelectedItems[0];
				// The index is taken before the move so that the neighbouring command can be
				// checked afterwards.
				index = commandsPanel.Items.IndexOf(buttonItem.Name);
				buttonItem.Checked = false;
				QATPanel.Items.Add(buttonItem);
				QATPanel.Refresh();
				commandsPanel.Refresh();
				if (index < commandsPanel.Items.Count)
				{
					((ButtonItem)commandsPanel.Items[index]).Checked = true;
				}
				if (QATPanel.SelectedItems.Count > 0)
				{
					((ButtonItem)QATPanel.SelectedItems[0]).Checked = false;
				}
				buttonItem.Checked = true;
				if (commandsPanel.Items.Count > 0)
				{
					btnAdd.Enabled = true;
				}
				else
				{
					btnAdd.Enabled = false;
				}
				if (QATPanel.Items.Count > 0)
				{
					btnRemove.Enabled = true;
				}
				else
				{
					btnRemove.Enabled = false;
				}
				QATPanel.VerticalScroll.Value = QATPanel.VerticalScroll.Maximum;
				commandsPanel.RecalcLayout();
			}
		}

		private void cboCommands_Click(object sender, EventArgs e)
		{
			string key = string.Empty;
			key = GetFormattedCommandKeyValue();
			PopulateCommandDetails(key);
		}

		/// <summary>
		/// Removes the first selected QAT item and rebuilds the command list for the current
		/// filter. It then checks the item at the same index, or the one before it when the removed
		/// item was last. For example, removing index 2 of 3 leaves 2 items, so index 1 is checked.
		/// </summary>
		private void btnRemove_Click(object sender, EventArgs e)
		{
			int index = 0;
			if (QATPanel.SelectedItems.Count > 0)
			{
				index = QATPanel.Items.IndexOf(QATPanel.SelectedItems[0].Name);
				QATPanel.Items.Remove(QATPanel.SelectedItems[0]);
				QATPanel.Refresh();
				string key = GetFormattedCommandKeyValue();
				PopulateCommandDetails(key);
				if (QATPanel.Items.Count > 0)
				{
					if (index < QATPanel.Items.Count)
					{
						((ButtonItem)QATPanel.Items[index]).Checked = true;
					}
					else if (index - 1 < QATPanel.Items.Count)
					{
						((ButtonItem)QATPanel.Items[index - 1]).Checked = true;
					}
				}
				if (QATPanel.Items.Count > 0)
				{
					btnRemove.Enabled = true;
				}
				else
				{
					btnRemove.Enabled = false;
				}
				if (commandsPanel.Items.Count > 0)
				{
					btnAdd.Enabled = true;
				}
				else
				{
					btnAdd.Enabled = false;
				}
				QATPanel.RecalcLayout();
			}
		}

		/// <summary>
		/// Rebuilds the QAT through PopulateQATDetails(false) and reloads the command list for the
		/// current filter, so commands move back as the rebuilt QAT requires.
		/// </summary>
		private void btnReset_Click(object sender, EventArgs e)
		{
			PopulateQATDetails(false);
			string key = GetFormattedCommandKeyValue();
			PopulateCommandDetails(key);
		}

		private void btnBrowseBackupFile_Click(object sender, EventArgs e)
		{
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
			{
				txtBackupFileLocation.TextBox.Text = folderBrowserDialog1.SelectedPath;
			}
		}

		private void btnAbout_Click(object sender, EventArgs e)
		{
			new AboutDialog().ShowDialog();
		}

		/// <summary>
		/// Opens the localized web address from the resource manager through the shell. The
		/// resource's fallback value is used when no string is found.
		/// </summary>
		private void btnGoOnline_Click(object sender, EventArgs e)
		{
			new Process
			{
				StartInfo = 
				{
					FileName = xmlResourceManager.GetMLString("IDS_Website_TalviniaCorpGlobal", "http://www.vendor.example/")
				}
			}.Start();
		}

		/// <summary>
		/// Opens page 4 (Ladder). WindLDROptions_Load also calls this directly when tabIndex is 4.
		/// </summary>
		private void btnLadderPreferences_Click(object sender, EventArgs e)
		{
			btnGeneral.Checked = false;
			btnSave.Checked = false;
			btnCustomize.Checked = false;
			btnResources.Checked = false;
			btnLadderPreferences.Checked = true;
			btnFBDPreference.Checked = false;
			btnLadderPreferences.Checked = true;
			tbcMain.SelectedTabIndex = 4;
			cboScreenTipStyle.Focus();
			btnOk.Focus();
		}

		/// <summary>
		/// Loads default ladder settings into the controls only; the stored preferences change only
		/// when OK applies them. The tag-column flag, however, is reset on the shared data object
		/// straight away.
		/// </summary>
		private void btnxDefault_Click(object sender, EventArgs e)
		{
			LadderPreferences defaultPreferences = new LadderPreferences();
			windLDROptionsData.IsTagNameColumnHidden = false;
			SetLadderPreferences(defaultPreferences);
			colorPickerBackgroundColor.SelectedColor = Color.White;
		}

		/// <summary>
		/// The continuous-rung option is shown only while columns are fixed. Turning fixing off
		/// also resets the column input to DEFAULT_AUTOSAVE_DURATION.
		/// </summary>
		private void chkFixNoColumns_Click(object sender, EventArgs e)
		{
			if (chkFixNoColumns.Checked)
			{
				chkShowRungContinuously.Visible = true;
				intInputNoOfLadderColumns.Enabled = true;
			}
			else
			{
				chkShowRungContinuously.Visible = false;
				intInputNoOfLadderColumns.Enabled = false;
				intInputNoOfLadderColumns.Value = DEFAULT_AUTOSAVE_DURATION;
			}
		}

		/// <summary>
		/// This handler and the allocation-number handler below keep the two checkboxes mutually
		/// exclusive, so exactly one of them is checked after a click.
		/// </summary>
		private void chkShowRungName_Click(object sender, EventArgs e)
		{
			if (chkShowRungName.Checked)
			{
				chkShowAllocationNumber.Checked = false;
			}
			else
			{
				chkShowAllocationNumber.Checked = true;
			}
		}

		private void chkShowAllocationNumber_Click(object sender, EventArgs e)
		{
			if (chkShowAllocationNumber.Checked)
			{
				chkShowRungName.Checked = false;
			}
			else
			{
				chkShowRungName.Checked = true;
			}
		}

		private void btnCheckForUpdates_Click(object sender, EventArgs e)
		{
			GlobalFunctions.LaunchUpgradeCheck(true);
		}

		private void WindLDROptions_HelpButtonClicked(object sender, global::System.ComponentModel.CancelEventArgs e)
		{
			GlobalFunctions.ShowHelp(this, Globals.Enums.HelpFileType.HtmlHelp, 108);
		}

		/// <summary>
		/// Frees the designer components before the base form is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The first combo entry is "All Commands", followed by one "Ribbon - &lt;command&gt; Tab"
		/// entry for each command. "All Commands" is selected at the start, and then the QAT is
		/// filled.
		/// </summary>
		private void PopulateCustomizeTab()
		{
			cboCommands.Items.Clear();
			commandsPanel.Items.Clear();
			cboCommands.Items.Add(xmlResourceManager.GetMLString("IDS_AllCommands", "All Commands"));
			foreach (string command in windLDROptionsData.Commands)
			{
				cboCommands.Items.Add(xmlResourceManager.GetMLString("IDS_Ribbon", "Ribbon") + " - " + command + " " + xmlResourceManager.GetMLString("IDS_Tab", "Tab"));
			}
			cboCommands.SelectedIndex = cboCommands.ComboBoxEx.FindStringExact(xmlResourceManager.GetMLString("IDS_AllCommands", "All Commands"));
			PopulateQATDetails(true);
			chkPlaceQATBelowRibbon.Checked = windLDROptionsData.PlaceQATBelowRibbon;
		}

		/// <summary>
		/// Shows the command group whose key matches. A key with no group, such as the "All
		/// Commands" entry, shows every group one after another.
		/// </summary>
		private void PopulateCommandDetails(string tabKey)
		{
			commandsPanel.Items.Clear();
			if (windLDROptionsData.CommandDetails.ContainsKey(tabKey))
			{
				PopulateCommandDetails(windLDROptionsData.CommandDetails[tabKey]);
				return;
			}
			foreach (KeyValuePair<string, Dictionary<string, Bitmap>> commandDetail in windLDROptionsData.CommandDetails)
			{
				PopulateCommandDetails(commandDetail.Value);
			}
		}
	}
}
