/*
 * Edits a single script in a modal form and writes the result back into the IScript passed to the
 * constructor. Load fills in the ID, name, data type and text. OK validates them, compiles through
 * the caller-supplied Compile delegate and stores the data and an OK/NG status on the script.
 * Syntax coloring is incremental: TextChanged, VScroll and the Ctrl+V path call FormatScriptText,
 * which uses GetChangedLines, the sorted formattedLines list and the previousScript snapshot to
 * recolor only edited or newly visible lines. Find and replace run through a modal
 * FindAndReplaceForm whose events call FindText, ReplaceScriptData and ReplaceWord, and these
 * share static search state across every editor instance. Code that sets txtScript.Text detaches
 * txtScript_TextChanged first, and FormatScriptText attaches it again on each of its exits, so the
 * handler stays attached once.
 */
#pragma warning disable CA1416

namespace WindLDR.ScriptManager.Dialogs
{
    using DevComponents.DotNetBar;
    using global::ScriptManager.CommonClasses;
    using global::ScriptManager.Dialogs;
    using global::ScriptManager.ScriptInterfaces;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.ScriptManager.ConfigurationManager;
    using WindLDR.ScriptManager.CustomizeControl;
    using WindLDR.ScriptManager.Enums;
    using WindLDR.ScriptManager.Interfaces;
    using WindLDR.ScriptManager.ScriptClasses;
    using WindLDR.ScriptManager.ScriptFormat;

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    /// <summary>
    /// The ScriptEditorDialog class.
    /// </summary>
    public class ScriptEditorDialog : Form
    {
        /// <summary>
        /// Text the find and replace code searches in: the selection, or the whole script when
        /// nothing is selected, captured when Find or Replace is clicked. It is static, so all
        /// editor instances share it, and ReplaceScriptData resets it to the whole script after
        /// each replacement.
        /// </summary>
        private static string currentSelectedText = string.Empty;
        /// <summary>
        /// Offset of the captured selection within the script. FindText adds it to match indexes
        /// found in currentSelectedText to turn them into script positions. FormClosing resets it
        /// to 0.
        /// </summary>
        private static int currentSelectionStart;
        /// <summary>
        /// True makes the next FindText start a new search from the beginning of
        /// currentSelectedText; false makes it continue after the last stored match. Static and
        /// exposed through IsFirstFind.
        /// </summary>
        private static bool isFirstFind = true;
        /// <summary>
        /// Category last chosen in lstCategory; SetFunctions uses it as the filter for the function
        /// list.
        /// </summary>
        private string currentSelectedCondition = string.Empty;
        /// <summary>
        /// Color for text that is not a device, keyword or comment. FormatScriptText also paints it
        /// over the whole range it recolors before adding highlights.
        /// </summary>
        private System.Drawing.Color OtherTextColor = System.Drawing.Color.Black;
        /// <summary>
        /// Instruction catalogue chosen in Load by launcher. Its "ScriptInstruction" table supplies
        /// the Category, Function, Description, Format, UseFT1A and UseFC6A columns read here. It
        /// stays null for a launcher other than WLR or WNV.
        /// </summary>
        private DataSet scriptInstructionDataSet;
        private ScriptLauncher launcher = ScriptLauncher.WLR;
        /// <summary>
        /// Script IDs already in use. Load expects them ascending when it picks the first free ID,
        /// and OK rejects any of them while the ID box is editable.
        /// </summary>
        private List<int> usedScriptNos = new List<int>();
        private DelCompile delCompile;
        private DelInsertDevice delInsertDevice;
        private DelInsertDeviceWNV3 delInsertDeviceWNV3;
        private IScript scriptToEdit;
        /// <summary>
        /// Tracks inserted text so that FormatScriptText can find the edited lines. PasteStart is
        /// set while Ctrl+V or Insert Format is inserting, and PasteDone once Paste has returned.
        /// </summary>
        private PasteState pasteState;
        /// <summary>
        /// Caret offset recorded right after a Ctrl+V paste. While pasteState is PasteDone,
        /// GetUpperChangedLineNo takes the upper edited line from it.
        /// </summary>
        private int selectionStartBeforePaste;
        private bool isFindOrReplaceDone;
        /// <summary>
        /// Set by the scroll handler after a scroll-only formatting pass. The next TextChanged that
        /// is not part of a paste is skipped once, and the flag is cleared.
        /// </summary>
        private bool isSuppressedFormatting;
        private ConfigManager cfgManager = ConfigManager.Instance;
        /// <summary>
        /// True while some lines may still lack coloring; FormatScriptText returns at once when it
        /// is false. Edits and full passes set it back to true before formatting.
        /// </summary>
        private bool isFormatNotDone = true;
        /// <summary>
        /// Sorted zero-based indexes of the lines already colored. GetChangedLines shifts them when
        /// lines are inserted or deleted, drops the edited ones, and adds the visible lines it
        /// hands out for coloring.
        /// </summary>
        private List<int> formattedLines = new List<int>();
        /// <summary>
        /// Script text as it was after the last edit was handled. It is compared with the current
        /// text to locate the first changed character and the change in line count, so every path
        /// that changes the text updates it afterwards.
        /// </summary>
        private string previousScript = String.Empty;
        /// <summary>
        /// Plain-text clipboard format passed to Paste, so that Ctrl+V inserts the clipboard's text
        /// without its rich formatting.
        /// </summary>
        private System.Windows.Forms.DataFormats.Format textFormat = System.Windows.Forms.DataFormats.GetFormat(System.Windows.Forms.DataFormats.Text);
        /// <summary>
        /// Search string of the latest FindText call, shown in the "cannot find" message.
        /// </summary>
        public string searchTextBoxx = String.Empty;
        /// <summary>
        /// Static size remembered from the last editor closed by OK or FormClosing. The constructor
        /// uses it as a lower bound for the next editor's size.
        /// </summary>
        public static int scriptEditorformHeight = 668;
        public static int scriptEditorformWidth = 754;
        /// <summary>
        /// False after a successful match, which makes FormatScriptText scroll the caret into view.
        /// True after a new search finds nothing, which FindText then reports instead of wrapping.
        /// ScriptHighlightCancelEvent sets it back to true.
        /// </summary>
        private bool overFlowExeception = true;
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        /// <summary>
        /// Kept between FindText calls so that a continued search starts at match.Index + 1 of the
        /// previous match.
        /// </summary>
        private Regex regex;
        private Match match;
        /// <summary>
        /// Applied in the constructor as the name box's MaxLength, so no more than 40 characters
        /// can be typed.
        /// </summary>
        private const int MAX_SIZE_OF_SCRIPTNAME = 40;
        /// <summary>
        /// CheckLimitOfCharacters allows 1024 lines and rejects 1025; the error message is given
        /// MaxLines + 1.
        /// </summary>
        private const int MaxLines = 1024;
        /// <summary>
        /// Longest allowed line; a line of 241 characters fails CheckLimitOfCharacters.
        /// </summary>
        private const int MaxCharactersForOneLine = 240;
        /// <summary>
        /// Windows message 11 (WM_SETREDRAW), which turns painting of a window off or on.
        /// FormatScriptText sends false before recoloring and true afterwards, so the many
        /// temporary selections are not drawn one by one.
        /// </summary>
        private const int WM_SETREDRAW = 11;
        /// <summary>
        /// When true, OK leaves IsModified false whatever was edited. It is set from the
        /// constructor's isDirectCall and can be changed through IsCalledFromScriptCommand.
        /// </summary>
        private bool isCalledFromScriptCommandOrGlobalScript;
        /// <summary>
        /// Maps Alt+letter combinations to the control they focus. Filled by RegisterShortcutKeys
        /// and read by ProcessCmdKey.
        /// </summary>
        private Dictionary<Keys, ControlSelection> commandCollection = new Dictionary<Keys, ControlSelection>();
        /// <summary>
        /// Holds one control for a shortcut; SelectControl focuses it and does nothing when the
        /// control is null.
        /// </summary>
        private class ControlSelection
        {
            public Control _ctrl;
            public void SelectControl()
            {
                if (_ctrl != null)
                {
                    _ctrl.Focus();
                }
            }
        }

        /// <summary>
        /// Compiles a script.
        /// </summary>
        public delegate int DelCompile(string scriptString, eDataType dataType, ScriptLauncher launcher, ref IScriptCode scriptCode, bool isGenerateMnemonics, out string errorString, string[] scriptArguments);

        /// <summary>
        /// Lets the user pick a device.
        /// </summary>
        public delegate string DelInsertDevice(Form form);

        /// <summary>
        /// Lets the user pick a device with a filter.
        /// </summary>
        public delegate string DelInsertDeviceWNV3(Form form, string filter);

        /// <summary>
        /// Values for pasteState; NotPaste is the resting state that every other key press returns
        /// to.
        /// </summary>
        private enum PasteState
        {
            NotPaste = 0,
            PasteStart = 1,
            PasteDone = 2,
        }

        /// <summary>
        /// Win32 SendMessage with a bool wParam, which marshals to 0 or 1 and is used only for
        /// WM_SETREDRAW. Being a Windows API, it is the platform-specific call behind the CA1416
        /// suppression.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int wMsg, bool wParam, int lParam);

        /// <summary>
        /// Initializes a new instance of the <see cref="ScriptEditorDialog" /> class.
        /// </summary>
        /// <param name="script">The IScriptCode.</param>
        /// <param name="launcher">The ScriptLauncher.</param>
        /// <param name="IsScriptForEdit">The SCRIPT FOR EDIT.</param>
        public ScriptEditorDialog(ref IScript script, ScriptLauncher launcher, bool IsScriptForEdit, List<int> usedScriptNos, bool isDirectCall)
        {
            // Must run first, since every following line reads or sets controls it creates.
            this.InitializeComponent();
            this.launcher = launcher;
            this.scriptToEdit = script;
            // The ID can be edited only for a new script. Load uses the box's Enabled state to
            // choose between showing the script's own ID and picking a free one, and OK checks for
            // a used ID only while it is enabled.
            this.nudScriptID.Enabled = !IsScriptForEdit;
            // The caller's list object itself is stored, not a copy.
            this.usedScriptNos = usedScriptNos;
            // Never smaller than the laid-out form (Windows raises a smaller size to the minimum size, which it
            // scales with the form; Mono does neither).
            this.Size = new System.Drawing.Size(Math.Max(scriptEditorformWidth, Width), Math.Max(scriptEditorformHeight, Height));
            string arValue = this.xmlResourceManager.GetMLString("CURSORPOITION");
            this.lblCursorPos.Text = string.Format(arValue, 1, 1);
            this.isCalledFromScriptCommandOrGlobalScript = isDirectCall;

            // Called after InitializeComponent because the map stores references to the controls
            // it created.
            RegisterShortcutKeys();

            //Script Title 
            this.txtScriptName.MaxLength = MAX_SIZE_OF_SCRIPTNAME;
        }
        /// <summary>
        /// Registers seven Alt shortcuts once. Dictionary.Add throws on a repeated key, so a second
        /// call, or a duplicate combination, would raise an exception.
        /// </summary>
        private void RegisterShortcutKeys()
        {
            commandCollection.Add(Keys.I | Keys.Alt, new ControlSelection() { _ctrl = this.nudScriptID });
            commandCollection.Add(Keys.N | Keys.Alt, new ControlSelection() { _ctrl = this.txtScriptName });
            commandCollection.Add(Keys.D | Keys.Alt, new ControlSelection() { _ctrl = this.cmbDataType });
            commandCollection.Add(Keys.S | Keys.Alt, new ControlSelection() { _ctrl = this.txtScript });
            commandCollection.Add(Keys.C | Keys.Alt, new ControlSelection() { _ctrl = this.lstCategory });
            commandCollection.Add(Keys.U | Keys.Alt, new ControlSelection() { _ctrl = this.lstFunction });
            commandCollection.Add(Keys.A | Keys.Alt, new ControlSelection() { _ctrl = this.lsrComilationErrors });
        }
        /// <summary>
        /// Handles the Load event of the ScriptEditorDialog control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void ScriptEditorDialog_Load(object sender, EventArgs e)
        {
            // The launcher chooses the instruction catalogue and the highest ID: 255 for WLR,
            // 32000 for WNV. Any other launcher keeps the maximum of 255 set in
            // InitializeComponent and leaves the catalogue null, in which case SetCategories lists
            // nothing.
            switch (this.launcher)
            {
                case ScriptLauncher.WLR:
                    this.scriptInstructionDataSet = this.cfgManager.WLRScriptInstructions;
                    this.nudScriptID.MaxValue = 255;
                    break;
                case ScriptLauncher.WNV:
                    this.nudScriptID.MaxValue = 32000;
                    this.scriptInstructionDataSet = this.cfgManager.WNVScriptInstructions;
                    break;
                default:
                    break;
            }
            this.txtScript.Text = string.Empty;

            this.SetCategories();
            this.cfgManager.FillDataTypeCombo(this.cmbDataType, this.launcher);
            // Preselects the data type stored on the script, mapped for this launcher.
            this.cfgManager.SelectDataType(this.cmbDataType, this.cfgManager.GetDataType(this.scriptToEdit.ScriptDataType, this.launcher), this.launcher);
            // The ID box is disabled only when editing, so an existing script keeps and shows its
            // own ID.
            if (!this.nudScriptID.Enabled)
            {
                this.nudScriptID.Value = this.scriptToEdit.ScriptId;
            }
            else
            {
                // Finds the lowest free ID by comparing list position i-1 with i; this works only
                // when usedScriptNos is ascending, unique and starts at 1. For example, {1,2,4}
                // gives i=3, because entry [2] is 4, and {1,2,3} gives 4, because the list runs
                // out. When all IDs up to the maximum are used, no value is assigned. The chosen
                // ID is also written back to the script.
                if (usedScriptNos.Count > 0)
                {
                    //Desired script selection only to display
                    for (int i = 1; i <= this.nudScriptID.MaxValue; i++)
                    {
                        if (usedScriptNos.Count < i)
                        {
                            this.nudScriptID.Value = this.scriptToEdit.ScriptId = i;
                            break;
                        }
                        if (this.usedScriptNos[i - 1] != i)
                        {
                            this.nudScriptID.Value = this.scriptToEdit.ScriptId = i;
                            break;
                        }
                    }
                }
                else
                {
                    // No IDs in use, so the minimum of 1 set in InitializeComponent is used.
                    this.nudScriptID.Value = this.scriptToEdit.ScriptId = this.nudScriptID.MinValue;
                }
            }

            this.txtScriptName.Text = this.scriptToEdit.ScriptName;
            // Stops loading the script text from starting an incremental pass; the full
            // FormatScriptText call below attaches the handler again.
            this.txtScript.TextChanged -= new EventHandler(this.txtScript_TextChanged);
            this.txtScript.Text = this.scriptToEdit.ScriptDataInTagNameFormat;
            MultiLanguage.Default.UpdateStrings(this);
            // Restores the function-list visibility saved in the configuration by the last editor.
            this.SetVisibiltyForFunctionList(ConfigManager.Instance.ShowScriptFunctionList);
            // Same rule as EnableDisableButtons: Export, Find and Replace make sense only when
            // there is text.
            if (this.txtScript.Text == string.Empty)
            {
                this.btnExport.Enabled = false;
                this.btnFind.Enabled = false;
                this.btnReplace.Enabled = false;
            }
            else
            {
                this.btnExport.Enabled = true;
                this.btnFind.Enabled = true;
                this.btnReplace.Enabled = true;
            }

            // Colors the whole loaded script in one pass, then takes the snapshot, so the first
            // edit is compared with the colored, loaded text.
            this.FormatScriptText(true);
            this.previousScript = this.txtScript.Text;
            // Removing the handler before adding it keeps a single scroll subscription, because
            // FormatScriptText also adds and removes this handler.
            this.txtScript.VScroll -= new EventHandler(this.txtScript_Vscroll);
            this.txtScript.VScroll += new EventHandler(this.txtScript_Vscroll);
            // The key handler that intercepts Ctrl+V is attached only here, after the text has
            // been loaded.
            this.txtScript.KeyDown += new KeyEventHandler(this.txtScript_KeyDown);
            // Puts the name and ID boxes 10 pixels to the right of the wider of the two labels, so
            // translated labels of any width fit. For example, label right edges of 86 and 69
            // place both boxes at x=96.
            int max = this.lblScriptName.Right > this.lblScriptID.Right ? this.lblScriptName.Right : this.lblScriptID.Right;
            this.txtScriptName.Location = new Point(max + 10, this.txtScriptName.Location.Y);
            this.nudScriptID.Location = new Point(max + 10, this.nudScriptID.Location.Y);

            // The data type label follows 50 pixels after the name box and its combo 10 pixels
            // after the label, so the row moves with the boxes placed above.
            this.lblDataType.Location = new Point(this.txtScriptName.Right + 50, this.lblDataType.Location.Y);
            this.cmbDataType.Location = new Point(this.lblDataType.Right + 10, this.cmbDataType.Location.Y);
            this.Refresh();
        }

        /// <summary>
        /// Processes the cmd key.
        /// </summary>
        /// <param name="msg">The form.</param>
        /// <param name="keyData">The keyData.</param>
        /// <returns>
        /// Boolean value true or false.
        /// </returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            // keyData includes the modifiers, so only the exact Alt+letter combinations match.
            // Returning true stops the key from being processed further.
            if (commandCollection.ContainsKey(keyData))
            {
                commandCollection[keyData].SelectControl();
                return true;
            }

            // The help handler does not read its arguments, so passing null is fine here.
            if (keyData == Keys.F1)
            {
                this.ScriptEditorDialog_HelpButtonClicked(null, null);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Handle the Enter of the Insert Device control button
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnInsertDevice_Click(object sender, EventArgs e)
        {
            // For WNV the picker's string is inserted as it is, with the "ALL" filter. Other
            // launchers wrap a non-empty result in square brackets, which is the device form that
            // FormatScriptText colors with ScriptDeviceColor.
            if (this.launcher == ScriptLauncher.WNV)
            {
                if (this.InsertDeviceForWNV3 != null)
                {
                    this.txtScript.SelectedText = this.InsertDeviceForWNV3(this, "ALL");
                }
            }
            else
            {
                if (this.InsertDevice != null)
                {
                    string devInput = this.InsertDevice(this);
                    if (devInput != string.Empty)
                    {
                        // Assigning SelectedText replaces the selection and raises TextChanged, so
                        // the inserted text is colored before the snapshot below is taken.
                        this.txtScript.SelectedText = "[" + devInput + "]";
                    }
                }
            }

            this.previousScript = this.txtScript.Text;
        }

        /// <summary>
        /// Handles the Click event of the btnExport control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog fileSave = new SaveFileDialog();
            fileSave.Filter = "*.txt|*.txt";
            fileSave.FilterIndex = 1;
            if (fileSave.ShowDialog() == DialogResult.OK)
            {
                // The data type is exported as English text looked up by the combo's index,
                // whatever language the combo shows.
                string scriptDatatypeText = ScriptHandler.Instance.GetEngDataTypeText(this.cmbDataType.SelectedIndex);
                ScriptHandler.Instance.CreateScriptTxt(this.txtScript.Text, this.nudScriptID.Text, this.txtScriptName.Text, scriptDatatypeText, fileSave.FileName, false);
            }
        }

        /// <summary>
        /// Handles the Click event of the btnImport control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileOpen = new OpenFileDialog();
            fileOpen.Filter = "*.txt|*.txt";
            fileOpen.FilterIndex = 1;
            if (fileOpen.ShowDialog() == DialogResult.OK)
            {
                string strFile = string.Empty;
                // Reads the whole file at once; the using block closes the reader before any
                // parsing starts.
                using (StreamReader streamReader = new StreamReader(fileOpen.FileName))
                {
                    strFile = streamReader.ReadToEnd();
                }

                // Detached so that appending the imported text does not start an incremental pass;
                // FormatScriptText(true) below attaches the handler again.
                this.txtScript.TextChanged -= new EventHandler(this.txtScript_TextChanged);

                string scriptData = string.Empty;
                int scriptID = 0;
                string scriptName = string.Empty;
                string dataType = string.Empty;
                string[] newLine = { "\r\n" };
                // Splits only on CRLF, so a file with bare LF line endings arrives as one element.
                string[] strScriptLines = strFile.Split(newLine, StringSplitOptions.None);

                // Get First Script from File
                ScriptHandler.Instance.TakeNewScripKey(strScriptLines, out scriptData, out scriptID, out scriptName, out dataType);

                // Imported script text is appended to what is already in the editor rather than
                // replacing it.
                this.txtScript.Text = this.txtScript.Text + scriptData;
                // Forces a full pass, since FormatScriptText returns at once while this flag is
                // false.
                this.isFormatNotDone = true;
                this.FormatScriptText(true);
                this.EnableDisableButtons();
                this.previousScript = this.txtScript.Text;
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the txtScript control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void txtScript_TextChanged(object sender, EventArgs e)
        {
            // Skips one change right after a scroll-only pass (see isSuppressedFormatting). Pastes
            // are always formatted.
            if (this.isSuppressedFormatting && this.pasteState == PasteState.NotPaste)
            {
                this.isSuppressedFormatting = false;
                return;
            }

            // Every real edit marks formatting as pending before the incremental pass, then
            // refreshes the buttons and the snapshot.
            this.isFormatNotDone = true;
            this.FormatScriptText(false);
            this.EnableDisableButtons();
            this.previousScript = this.txtScript.Text;
        }

        /// <summary>
        /// Enables the disable buttons.
        /// </summary>
        private void EnableDisableButtons()
        {
            // The export and search buttons follow whether the script box is empty.
            if (this.txtScript.Text == string.Empty)
            {
                this.btnExport.Enabled = false;
                this.btnFind.Enabled = false;
                this.btnReplace.Enabled = false;
            }
            else
            {
                this.btnExport.Enabled = true;
                this.btnFind.Enabled = true;
                this.btnReplace.Enabled = true;
            }
        }

        /// <summary>
        /// Handles the Vscroll event of the txtScript control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void txtScript_Vscroll(object sender, EventArgs e)
        {
            // Runs only when the text equals the snapshot, so a scroll caused by typing does not
            // add a second pass. The scroll pass colors newly visible lines with isVScrollCalled
            // set.
            if (this.previousScript.Equals(this.txtScript.Text))
            {
                this.FormatScriptText(false, true);
                this.isSuppressedFormatting = true;
            }
        }

        /// <summary>
        /// Handles the KeyDown event of the txtScript control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyEventArgs" /> instance containing the event data.</param>
        private void txtScript_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Ctrl+V is taken over: with no text on the clipboard the key is swallowed and
                // nothing is pasted. Otherwise plain text is pasted with pasteState bracketing the
                // insertion.
                if (e.KeyData == (Keys.V | Keys.Control))
                {
                    if (!Clipboard.GetDataObject().GetDataPresent(System.Windows.Forms.DataFormats.Text))
                    {
                        this.pasteState = PasteState.NotPaste;
                        e.Handled = true;
                        return;
                    }

                    this.pasteState = PasteState.PasteStart;
                    // The TextChanged raised inside Paste sees PasteStart, which lets
                    // FormatScriptText color the visible lines even when it finds no changed line.
                    this.txtScript.Paste(this.textFormat);
                    this.pasteState = PasteState.PasteDone;

                    this.selectionStartBeforePaste = this.txtScript.SelectionStart;
                    // Marked handled so the control does not paste a second time.
                    e.Handled = true;
                }
                else
                {
                    // Any other key ends the paste state before its own text change arrives.
                    this.pasteState = PasteState.NotPaste;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Gets the index of the up changed line.
        /// </summary>
        /// <returns>
        /// The up index of the change line.
        /// </returns>
        private int GetUpperChangedLineNo()
        {
            // Returns -1 when nothing changed, except right after a paste, when the paste offset
            // decides.
            int upLineNo = -1;
            if ((this.pasteState != PasteState.PasteDone) && this.previousScript.Equals(this.txtScript.Text))
            {
                return upLineNo;
            }

            if (this.pasteState == PasteState.PasteDone)
            {
                // Counts the line breaks before the paste offset to get a zero-based line. For
                // example, an offset inside the third line gives 2.
                upLineNo = this.txtScript.Text.Substring(0, this.selectionStartBeforePaste).Split('\n').Length - 1;
            }
            else
            {
                char[] currentChars = this.txtScript.Text.ToCharArray();
                char[] previousChars = this.previousScript.ToCharArray();

                for (int i = 0; i < currentChars.Length; i++)
                {
                    if ((previousChars.Length == i) || (currentChars[i] != previousChars[i]))
                    {
                        upLineNo = this.txtScript.Text.Substring(0, i).Split('\n').Length - 1;
                        break;
                    }
                }
            }

            if (upLineNo == -1)
            {
                // No difference found means the new text is a prefix of the old one (text was
                // deleted at the end), so the last line is used.
                upLineNo = this.txtScript.Text.Split('\n').Length - 1;
            }

            return upLineNo;
        }

        /// <summary>
        /// Gets the index of the lower changed line.
        /// </summary>
        /// <returns>
        /// The index of the lower changed line.
        /// </returns>
        private int GetLowerChangedLineNo()
        {
            int lowLineNo = -1;
            if ((this.pasteState != PasteState.PasteDone) && this.previousScript.Equals(this.txtScript.Text))
            {
                return lowLineNo;
            }

            // After an edit the caret sits at the end of the typed or inserted text, so the
            // caret's line is taken as the lowest edited line.
            lowLineNo = this.txtScript.Text.Substring(0, this.txtScript.SelectionStart).Split('\n').Length - 1;

            return lowLineNo;
        }

        /// <summary>
        /// Gets the changed lines.
        /// </summary>
        /// <returns>
        /// The List of changed lines.
        /// </returns>
        private List<int> GetChangedLines()
        {
            // Top and bottom visible lines, found from the characters at the box's upper and lower
            // edge.
            int visibleUpLine = this.GetDisplayedLine(new Point(0, 1));
            int visibleLowLine = this.GetDisplayedLine(new Point(0, this.txtScript.Height));

            List<int> changedLines = new List<int>();
            int upLineNo = this.GetUpperChangedLineNo();
            int lowLineNo = this.GetLowerChangedLineNo();
            // A positive value means lines were inserted and a negative one that lines were
            // removed.
            int diffLines = this.txtScript.Text.Split('\n').Length - this.previousScript.Split('\n').Length;

            if (upLineNo >= 0 && lowLineNo >= 0)
            {
                // Lower edited line in the old numbering. Lines from the one after it onward are
                // shifted by diffLines so that entries keep pointing at the same text.
                int presuposeLowLineNo = lowLineNo - diffLines;
                int startEditedLine = 0;

                if (diffLines != 0)
                {
                    // Also finds where the upper edited line sits in the list, so it can be
                    // removed below.
                    for (int i = 0; i < this.formattedLines.Count; i++)
                    {
                        if (this.formattedLines[i] == upLineNo)
                        {
                            startEditedLine = i;
                        }

                        if (this.formattedLines[i] >= presuposeLowLineNo + 1)
                        {
                            this.formattedLines[i] = this.formattedLines[i] + diffLines;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < this.formattedLines.Count; i++)
                    {
                        if (this.formattedLines[i] == upLineNo)
                        {
                            startEditedLine = i;
                            break;
                        }
                    }
                }

                int deleteLinesCount = presuposeLowLineNo - upLineNo + 1;
                deleteLinesCount = deleteLinesCount < 1 ? 1 : deleteLinesCount;
                deleteLinesCount = deleteLinesCount > this.formattedLines.Count ? this.formattedLines.Count : deleteLinesCount;
                if (this.formattedLines.Count > 0 && this.formattedLines.Count >= startEditedLine + deleteLinesCount)
                {
                    this.formattedLines.RemoveRange(startEditedLine, deleteLinesCount);
                }
            }

            // Lines above the edit keep their colors; the scan starts at the edited line when that
            // line is further down than the top of the view.
            if (visibleUpLine < upLineNo)
            {
                visibleUpLine = upLineNo;
            }

            // When the caret is below the view, one more line is included.
            if (visibleLowLine < lowLineNo)
            {
                visibleLowLine++;
            }

            // Each line in the range that is not colored yet is returned for coloring and marked
            // as colored.
            for (int i = visibleUpLine; i <= visibleLowLine; i++)
            {
                if (!this.formattedLines.Contains(i))
                {
                    changedLines.Add(i);
                    this.formattedLines.Add(i);
                }
            }

            // Kept sorted so that the index search above still finds lines in order on the next
            // call.
            this.formattedLines.Sort();

            // When every line is colored, scroll-triggered passes return at once until the next
            // edit sets the flag again.
            if (this.formattedLines.Count == this.txtScript.Text.Split('\n').Length)
            {
                this.isFormatNotDone = false;
            }

            return changedLines;
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the lstCategory control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">
        /// The <see cref="EventArgs" /> instance containing the event data.
        /// </param>
        private void lstCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lstCategory.SelectedItems.Count > 0)
            {
                // Stores the category and refills the function list from it.
                this.currentSelectedCondition = this.lstCategory.SelectedItem.ToString();
                this.SetFunctions();
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the lstFunction control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">
        /// The <see cref="EventArgs" /> instance containing the event data.
        /// </param>
        private void lstFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lstFunction.SelectedItems.Count > 0)
            {
                // Looks up the selected function's row and shows its description and its format
                // template, which Insert Format later inserts.
                string sortExpression = "Function = '" + this.lstFunction.SelectedItem + "'";
                DataRow[] scriptInstruction = this.scriptInstructionDataSet.Tables["ScriptInstruction"].Select(sortExpression);
                this.lblDisplayText.Text = scriptInstruction[0]["Description"].ToString();
                this.txtFormat.Text = scriptInstruction[0]["Format"].ToString();
            }
        }

        /// <summary>
        /// Handles the KeyDown event of the txtScriptName control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">
        /// The <see cref="KeyEventArgs" /> instance containing the event data.
        /// </param>
        private void txtScriptName_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Backspace is handled here, with the default key press suppressed. It deletes
            // the selection, or else the one character before the caret. For example, "Pump1" with
            // the caret at 5 becomes "Pump" with the caret at 4; at position 0 nothing happens.
            if ((e.KeyCode == Keys.Back) && (e.Modifiers == Keys.Control))
            {
                e.SuppressKeyPress = true;
                int caret = this.txtScriptName.SelectionStart;
                if (!string.IsNullOrEmpty(this.txtScriptName.SelectedText))
                {
                    this.txtScriptName.SelectedText = "";
                }
                else
                {
                    if (caret != 0)
                    {
                        this.txtScriptName.Text = this.txtScriptName.Text.Remove(caret - 1, 1);
                        this.txtScriptName.SelectionStart = caret - 1;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the input format of the data format.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnInsertFormat_Click(object sender, EventArgs e)
        {
            // PasteStart during the insertion makes FormatScriptText color the visible lines even
            // when it finds no changed line. The state is reset and the snapshot refreshed right
            // after.
            this.pasteState = PasteState.PasteStart;
            this.txtScript.SelectedText = this.txtFormat.Text;
            this.pasteState = PasteState.NotPaste;
            this.previousScript = this.txtScript.Text;
        }

        /// <summary>
        /// Handles the Click event of the btnOk control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            string scriptCompilationOutPut = string.Empty;
            // The checks run in order and each stops at the first failure: empty ID, ID already in
            // use for a new script, empty script, invalid name characters, then the line limits.
            if (this.nudScriptID.Text == string.Empty)
            {
                if (this.launcher.Equals(ScriptLauncher.WLR))
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WLR_SCRIPT_RANGE_ERROR"), XMLResourceManager.Default.GetMLString("SCRIPT_EDITOR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_SCRIPT_RANGE_ERROR_50"), XMLResourceManager.Default.GetMLString("WNV_SCRIPT_MGR_50"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                this.nudScriptID.Focus();
                return;
            }

            if (this.usedScriptNos.Contains(Convert.ToInt32(this.nudScriptID.Value)) && this.nudScriptID.Enabled)
            {
                MessageBox.Show(string.Format(XMLResourceManager.Default.GetMLString("SCRIPT_IN_USE"), Convert.ToInt32(this.nudScriptID.Value)), XMLResourceManager.Default.GetMLString("SCRIPT_EDITOR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.nudScriptID.Focus();
                return;
            }

            if (this.txtScript.Text == string.Empty)
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("SCRIPT_DATA_REQUIRED"), XMLResourceManager.Default.GetMLString("SCRIPT_EDITOR"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // A name is rejected when it contains any character Path.GetInvalidFileNameChars
            // reports.
            if (this.txtScriptName.Text.IndexOfAny(Path.GetInvalidFileNameChars()) > -1)
            {
                MessageBox.Show(string.Format(xmlResourceManager.GetMLString("SCRIPT_NAME_IS_INVALID", "{0}\r\nThe above script name is invalid. The following characters cannot be used in the script name.\r\n\\ / : * ? \" < > |"), this.txtScriptName.Text), XMLResourceManager.Default.GetMLString("SCRIPT_EDITOR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtScriptName.Focus();
                return;
            }
            else
            {
                // The stored ScriptData is this converted text; ScriptDataInTagNameFormat is
                // produced back from it at the end with the other conversion flag.
                string convertedScriptString = ScriptHandler.Instance.GetConvertedScript(this.txtScript.Text, false);

                if (this.CheckLimitOfCharacters())
                {
                    this.lsrComilationErrors.Items.Clear();

                    string temp = convertedScriptString;
                    // IsModified becomes true when the data, the data type text, the ID or the
                    // name differs from what the script held. Each line ORs in one more
                    // comparison.
                    if (!this.isCalledFromScriptCommandOrGlobalScript)
                    {
                        this.scriptToEdit.IsModified = this.scriptToEdit.ScriptData != temp;
                        this.scriptToEdit.IsModified = this.scriptToEdit.IsModified || this.scriptToEdit.ScriptDataType != this.cmbDataType.SelectedItem.ToString() ? true : false;
                        this.scriptToEdit.IsModified = this.scriptToEdit.IsModified || !this.scriptToEdit.ScriptId.Equals(this.nudScriptID.Value) ? true : false;
                        this.scriptToEdit.IsModified = this.scriptToEdit.IsModified || this.scriptToEdit.ScriptName != this.txtScriptName.Text ? true : false;
                    }
                    else
                    {
                        this.scriptToEdit.IsModified = false;
                    }

                    // The script is updated before compiling, so these values remain on it even
                    // when the user later chooses to keep the dialog open.
                    this.scriptToEdit.ScriptData = temp;
                    this.scriptToEdit.ScriptDataType = this.cmbDataType.SelectedItem.ToString();
                    this.scriptToEdit.ScriptId = (int)this.nudScriptID.Value;
                    this.scriptToEdit.ScriptName = this.txtScriptName.Text;
                    IScriptCode scriptCode = this.scriptToEdit.ScriptCode;

                    eDataType selectedDataType = ScriptHandler.Instance.GetSelectedDataType(this.cmbDataType.SelectedItem.ToString());
                    if (this.delCompile != null)
                    {
                        string errorString = string.Empty;
                        // The compiler receives the text as shown in the editor, not the converted
                        // text. A return value of 1 means success, and scriptCode is passed by ref
                        // so the compiler can replace it.
                        int compileError = this.delCompile(this.txtScript.Text, selectedDataType, this.launcher, ref scriptCode, false, out errorString, null);

                        if (compileError.Equals(1))
                        {
                            this.scriptToEdit.Error = "OK";
                        }
                        else
                        {
                            this.scriptToEdit.Error = "NG";
                        }

                        if (compileError.Equals(1))
                        {
                            this.scriptToEdit.Error = "OK";
                        }
                        else
                        {
                            // On a failed compile, with the error list visible, the user chooses:
                            // No keeps the dialog open to edit, and Yes stores the script with an
                            // NG status.
                            if (this.lsrComilationErrors.Visible)
                            {
                                DialogResult result = MessageBox.Show(XMLResourceManager.Default.GetMLString("ERROR_IN_SCRIPT_0"), XMLResourceManager.Default.GetMLString("SCRIPT_EDITOR"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                                if (result == DialogResult.No)
                                {
                                    return;
                                }

                                this.scriptToEdit.Error = "NG";
                                this.DialogResult = DialogResult.OK;
                            }
                        }

                        // Remembers the size for the next editor before closing.
                        scriptEditorformHeight = this.Size.Height;
                        scriptEditorformWidth = this.Size.Width;

                        this.scriptToEdit.ScriptDataInTagNameFormat = ScriptHandler.Instance.GetConvertedScript(this.scriptToEdit.ScriptData, true);
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
            }
        }


        private void btnErrorCheck_Click(object sender, EventArgs e)
        {
            // Earlier messages are cleared before every check.
            this.lsrComilationErrors.Items.Clear();
            if (this.delCompile != null)
            {
                if (!this.CheckLimitOfCharacters())
                {
                    return;
                }
                else
                {
                    // Creates a code object when the script has none, so the compiler receives an
                    // object through its ref parameter.
                    if (this.scriptToEdit.ScriptCode == null)
                    {
                        this.scriptToEdit.ScriptCode = new ScriptCode();
                    }

                    IScriptCode scriptCode = this.scriptToEdit.ScriptCode;
                    eDataType selectedDataType = ScriptHandler.Instance.GetSelectedDataType(this.cmbDataType.SelectedItem.ToString());

                    string errorString = string.Empty;
                    // Only success is reported here. On failure nothing further is shown by this
                    // method, apart from whatever DisplayCompilationError has added to the list.
                    int compileError = this.delCompile(this.txtScript.Text, selectedDataType, this.launcher, ref scriptCode, false, out errorString, null);
                    if (compileError.Equals(1))
                    {
                        if (this.launcher == ScriptLauncher.WLR)
                        {
                            // For WLR a successful check also recolors the whole script before the
                            // success message.
                            this.isFormatNotDone = true;
                            this.FormatScriptText(true);
                            this.lsrComilationErrors.Refresh();
                            string okMessage = this.xmlResourceManager.GetMLString("NO_ERROR_IN_THIS_SCRIPT._0");
                            string apName = this.xmlResourceManager.GetMLString("SCRIPT_EDITOR");
                            MessageBox.Show(okMessage, apName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_SCRIPT_COMPILENO_ERROR_50"), XMLResourceManager.Default.GetMLString("WNV_SCRIPT_50"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Handles the Click event of the btnOptions control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnOptions_Click(object sender, EventArgs e)
        {
            // After the formatting options dialog returns OK, a full pass applies the new font and
            // colors from ScriptFormatSetting.
            ScriptFormattingDlg invertOptionsDlg = new ScriptFormattingDlg();
            if (invertOptionsDlg.ShowDialog(this) == DialogResult.OK)
            {
                this.isFormatNotDone = true;
                this.FormatScriptText(true);
            }
        }

        /// <summary>
        /// Handles the SelectionChanged event of the txtScript control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void txtScript_SelectionChanged(object sender, EventArgs e)
        {
            int start = this.txtScript.SelectionStart;

            start = this.txtScript.SelectionStart;

            int iLineStart = this.txtScript.GetLineFromCharIndex(start);
            int iCol = this.txtScript.SelectionStart - this.txtScript.GetFirstCharIndexFromLine(iLineStart);
            iLineStart = iLineStart + 1;
            iCol = iCol + 1;
            string cursorPos = this.xmlResourceManager.GetMLString("CURSORPOITION");
            this.lblCursorPos.Text = string.Format(cursorPos, iLineStart, iCol);
        }

        /// <summary>
        /// Handles the HelpButtonClicked event of the ScriptEditorDialog control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="CancelEventArgs" /> instance containing the event data.</param>
        private void ScriptEditorDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // The first matching device family chooses the help file and topic; the final branch
            // covers every other type.
            if (GlobalFunctions.IsWNV3)
            {
                GlobalFunctions.ShowHelp(this, HelpFileType.NV4, 204605);
            }
            else if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                GlobalFunctions.ShowHelp(this, HelpFileType.FC6AMicroSmart, 888);
            }
            else if (GlobalFunctions.IsFT2ATouch(GlobalFunctions.PLCType) || GlobalFunctions.IsFT1J(GlobalFunctions.PLCType))
            {
                GlobalFunctions.ShowHelp(this, HelpFileType.FTxJHardware, 211301); // ScriptEditor Dialog
            }
            else
            {
                GlobalFunctions.ShowHelp(this, HelpFileType.WindLDR, 888);
            }
        }

        /// <summary>
        /// Handles the Click event of the btnHideFunctionList control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnHideFunctionList_Click(object sender, EventArgs e)
        {
            // Checked means the list is hidden, so a click while it is hidden shows it, and vice
            // versa. SetVisibiltyForFunctionList then flips Checked.
            this.SetVisibiltyForFunctionList(this.btnHideFunctionList.Checked);
        }

        /// <summary>
        /// Displays the compilation error.
        /// </summary>
        /// <param name="errorMessage">The error message.</param>
        public void DisplayCompilationError(string errorMessage)
        {
            // Appends one message to the compilation output list; HighlightLineInScriptEditor
            // later reads a line number from the selected message.
            this.lsrComilationErrors.Items.Add(errorMessage);
        }

        /// <summary>
        /// Gets the index of the displayed line.
        /// </summary>
        /// <param name="point">The Point.</param>
        /// <returns>
        /// The index of the displayed line.
        /// </returns>
        private int GetDisplayedLine(Point point)
        {
            // Takes the character nearest to a point in the script box and returns its zero-based
            // line.
            int charIndex = this.txtScript.GetCharIndexFromPosition(point);
            return this.txtScript.GetLineFromCharIndex(charIndex);
        }

        /// <summary>
        /// Formats the script text.
        /// </summary>
        /// <param name="isAllTextsApplied">if set to <c>true</c> [is all texts applied].</param>
        /// <param name="isVScrollCalled">if set to <c>true</c> [is v scroll called].</param>
        private void FormatScriptText(bool isAllTextsApplied, bool isVScrollCalled = false)
        {
            // Clears the one-shot skip here; the scroll handler sets it again after its own pass.
            this.isSuppressedFormatting = false;
            // Detached for the whole pass, because recoloring selects text repeatedly. Each exit
            // below, including the catch block, attaches it again exactly once.
            this.txtScript.TextChanged -= new EventHandler(this.txtScript_TextChanged);

            // Nothing is pending, or there is no text. An empty box also forgets which lines were
            // colored, so new text starts from nothing.
            if (!this.isFormatNotDone || string.IsNullOrEmpty(this.txtScript.Text))
            {
                if (string.IsNullOrEmpty(this.txtScript.Text))
                {
                    this.formattedLines.Clear();
                }

                this.txtScript.TextChanged += new EventHandler(this.txtScript_TextChanged);
                return;
            }

            List<int> changedLines = new List<int>();
            try
            {
                string text = this.txtScript.Text;
                int currentStart = 0;
                int currentEnd = 0;
                int upLineNo = 0;
                int lowLineNo = 0;

                // A full pass marks every line as colored and clears the pending flag. The 0
                // placed in changedLines makes the finally block resume painting.
                if (isAllTextsApplied)
                {
                    currentStart = 0;
                    currentEnd = text.Length;
                    upLineNo = 0;
                    lowLineNo = this.txtScript.Text.Split('\n').Length - 1;
                    this.formattedLines.Clear();
                    for (int i = upLineNo; i <= lowLineNo; i++)
                    {
                        this.formattedLines.Add(i);
                    }

                    changedLines.Add(0);
                    this.isFormatNotDone = false;
                }
                else
                {
                    changedLines = this.GetChangedLines();
                    // A finished paste is handled once and then returns to NotPaste.
                    if (this.pasteState == PasteState.PasteDone)
                    {
                        this.pasteState = PasteState.NotPaste;
                    }

                    // No lines need coloring. During a paste or Insert Format the visible lines
                    // are colored anyway; otherwise painting resumes and the method returns, and
                    // the finally block still runs.
                    if (changedLines == null || changedLines.Count == 0)
                    {
                        if (this.pasteState == PasteState.PasteStart)
                        {
                            upLineNo = this.GetDisplayedLine(new Point(0, 1));
                            lowLineNo = this.GetDisplayedLine(new Point(0, this.txtScript.Height));
                        }
                        else
                        {
                            SendMessage(this.Handle, WM_SETREDRAW, true, 0);
                            this.txtScript.Refresh();
                            this.txtScript.TextChanged += new EventHandler(this.txtScript_TextChanged);
                            return;
                        }
                    }
                    else if (changedLines.Count > 0)
                    {
                        upLineNo = changedLines[0];
                        lowLineNo = changedLines[changedLines.Count - 1];
                    }

                    currentStart = this.txtScript.GetFirstCharIndexFromLine(upLineNo);
                    // The range runs from the start of the first line to the end of the last line,
                    // without its line break.
                    currentEnd = this.txtScript.GetFirstCharIndexFromLine(lowLineNo) + this.txtScript.Lines[lowLineNo].Length;
                }

                // A scroll pass leaves the caret at the start of the recolored range with no
                // selection; other passes restore the user's caret and selection.
                int currentSelectionStart = isVScrollCalled ? currentStart : this.txtScript.SelectionStart;
                int currentSelectionLength = isVScrollCalled ? 0 : this.txtScript.SelectionLength;

                ScriptFormatOptions format = ConfigManager.Instance.ScriptFormatSetting;

                FontFamily fontFamily = new FontFamily(format.ScriptFont);
                FontStyle fontStyle = FontStyle.Regular;
                float fontSize = format.ScriptFontSize;
                // Uses the first style the configured family supports, tried in the order Regular,
                // Bold, Italic, Strikeout, Underline. If none is supported, Underline is used, and
                // a failing Font constructor lands in the catch block.
                if (!fontFamily.IsStyleAvailable(fontStyle))
                {
                    fontStyle = FontStyle.Bold;
                    if (!fontFamily.IsStyleAvailable(fontStyle))
                    {
                        fontStyle = FontStyle.Italic;
                        if (!fontFamily.IsStyleAvailable(fontStyle))
                        {
                            fontStyle = FontStyle.Strikeout;

                            if (!fontFamily.IsStyleAvailable(fontStyle))
                            {
                                fontStyle = FontStyle.Underline;
                            }
                        }
                    }
                }

                Font textFont = new Font(fontFamily, fontSize, fontStyle);

                // Painting stays off until the finally block turns it on again.
                SendMessage(this.Handle, WM_SETREDRAW, false, 0);

                // Detached so the many Select calls below neither update the cursor label nor
                // start nested scroll passes.
                this.txtScript.VScroll -= new EventHandler(this.txtScript_Vscroll);
                this.txtScript.SelectionChanged -= new EventHandler(this.txtScript_SelectionChanged);

                // First resets the whole range to the base font and color, so removed keywords or
                // brackets lose their old highlight.
                this.txtScript.Select(currentStart, currentEnd - currentStart);
                this.txtScript.SelectionFont = textFont;
                this.txtScript.SelectionColor = this.OtherTextColor;
                this.txtScript.SelectionLength = 0;
                this.txtScript.SelectionStart = currentSelectionStart;

                // Indexes into the text snapshot match the box's own character indexes.
                // Lines[line].Length excludes the line break, so the scan stays within each line.
                for (int line = upLineNo; line <= lowLineNo; line++)
                {
                    currentStart = this.txtScript.GetFirstCharIndexFromLine(line);
                    currentEnd = currentStart + this.txtScript.Lines[line].Length;

                    for (int i = currentStart; i < currentEnd; i++)
                    {
                        char token = text[i];

                        // A device runs from '[' to the next ']', or to the end of the line when
                        // there is none. For example, "[D0010] = 5" colors 7 characters and
                        // continues after the ']'.
                        if (token.Equals('['))
                        {
                            int nStartLine = i;
                            int j = i;
                            string sSTEAddress = string.Empty;
                            sSTEAddress += text[i].ToString();
                            do
                            {
                                j++;
                                if (j == currentEnd)
                                {
                                    break;
                                }

                                sSTEAddress += text[j];
                                token = text[j];
                            }
                            while (!token.Equals(']'));

                            i = j;
                            this.txtScript.Select(nStartLine, sSTEAddress.Length);
                            this.txtScript.SelectionFont = textFont;
                            this.txtScript.SelectionColor = format.ScriptDeviceColor;
                            this.txtScript.SelectionLength = 0;
                            if (this.txtScript.Text.Length != j + 1)
                            {
                                this.txtScript.SelectionStart = currentSelectionStart + 1;
                            }
                            else
                            {
                                this.txtScript.SelectionStart = currentSelectionStart;
                            }
                        }
                        else
                        {
                            string newWord = string.Empty;
                            int wordStart = i;
                            int wordEnd = i;
                            // Collects the run of letters and digits starting at i. The run is
                            // empty when the current character is a space, a symbol or '/'.
                            while (wordEnd < currentEnd && (char.IsLetterOrDigit(text[wordEnd])))
                            {
                                newWord += text[wordEnd];
                                wordEnd++;
                            }

                            // Padding with spaces makes Contains match whole keywords only. For
                            // example, " if " is found, but " iffy " and an empty word ("  ") are
                            // not.
                            string sWord = string.Format(" {0} ", newWord);

                            string keyWords;
                            // The extended list with the As-type conversion keywords applies only
                            // when the PLC type supports all five of them.
                            if (WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsAsWordOfScript() &&
                                WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsAsIntegerOfScript() &&
                                WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsAsDoublewordOfScript() &&
                                WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsAsLongOfScript() &&
                                WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.SupportsAsFloatOfScript()
                                )
                            {
                                keyWords = " if else while break return switch case default asword asw asinteger asi asdoubleword asd aslong asl asfloat asf ";
                            }
                            else
                            {
                                keyWords = " if else while break return switch case default ";
                            }


                            // The keyword test ignores case, and the scan jumps past the whole
                            // keyword.
                            if (keyWords.ToLowerInvariant().Contains(sWord.ToLowerInvariant()))
                            {
                                i = wordEnd - 1;
                                this.txtScript.Select(wordStart, newWord.Length);
                                this.txtScript.SelectionFont = textFont;
                                this.txtScript.SelectionColor = format.ScriptKeywordColor;
                            }
                            else
                            {
                                token = text[wordStart];

                                // "//" starts a comment that is colored through the end of its
                                // line. GetFirstCharIndexFromLine returns -1 past the last line,
                                // in which case the comment ends at the last character of the
                                // text.
                                if (token.Equals('/') && (text.Length > wordStart + 1))
                                {
                                    token = text[wordStart + 1];
                                    if (token.Equals('/'))
                                    {
                                        int iLineEnd = this.txtScript.GetLineFromCharIndex(wordStart);

                                        int iNextLineIndex = this.txtScript.GetFirstCharIndexFromLine(iLineEnd + 1);
                                        if (iNextLineIndex == -1)
                                        {
                                            wordEnd = this.txtScript.TextLength - 1;
                                        }
                                        else
                                        {
                                            wordEnd = iNextLineIndex - 1;
                                        }

                                        for (int j = wordStart; j <= wordEnd; j++)
                                        {
                                            newWord += text[j];
                                        }

                                        this.txtScript.Select(wordStart, newWord.Length);
                                        this.txtScript.SelectionFont = textFont;
                                        this.txtScript.SelectionColor = format.ScriptCommentColor;
                                        i = wordEnd;
                                        continue;
                                    }
                                }

                                // Any other word, or a single symbol with an empty word, gets the
                                // plain color; an empty word selects nothing.
                                this.txtScript.Select(wordStart, newWord.Length);
                                this.txtScript.SelectionFont = textFont;
                                this.txtScript.SelectionColor = this.OtherTextColor;
                            }
                        }
                    }
                }

                // Handlers are attached again and the saved caret and selection restored before
                // TextChanged is attached, so the restoration does not trigger another pass.
                this.txtScript.SelectionChanged += new EventHandler(this.txtScript_SelectionChanged);
                this.txtScript.SelectionStart = currentSelectionStart;
                this.txtScript.SelectionLength = currentSelectionLength;
                this.txtScript.VScroll += new EventHandler(this.txtScript_Vscroll);
                this.txtScript.TextChanged += new EventHandler(this.txtScript_TextChanged);
                // After a find hit (flag false), the matched text is scrolled into view.
                if (!this.overFlowExeception)
                {
                    this.txtScript.ScrollToCaret();
                }
            }
            catch (Exception)
            {
                this.txtScript.TextChanged += new EventHandler(this.txtScript_TextChanged);
            }
            finally
            {
                // Painting resumes except after a scroll pass that colored nothing while no find
                // dialog is open.
                if (!isVScrollCalled || changedLines.Count > 0 || (isVScrollCalled && this.isFindOrReplaceDone))
                {
                    SendMessage(this.Handle, WM_SETREDRAW, true, 0);
                    this.lblCursorPos.Refresh();
                    this.txtScript.Refresh();
                }
            }
        }

        /// <summary>
        /// Sets the categories.
        /// </summary>
        private void SetCategories()
        {
            if ((this.scriptInstructionDataSet != null) && (this.scriptInstructionDataSet.Tables.Count > 0))
            {
                this.lstCategory.Items.Clear();

                // Lists each distinct category once.
                IEnumerable<DataRow> categories = this.scriptInstructionDataSet.Tables["ScriptInstruction"].DefaultView.ToTable(true, "Category").Rows.Cast<DataRow>();

                foreach (DataRow row in categories)
                {
                    string category = row["Category"].ToString();
                    List<string> functionLists = new List<string>();

                    string sortExpression = "Category = '" + category + "'";
                    foreach (DataRow scriptInstruction in this.scriptInstructionDataSet.Tables["ScriptInstruction"].Select(sortExpression))
                    {
                        // Skips functions marked "False" for the current device family; a category
                        // is listed only if at least one of its functions is left.
                        if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) && scriptInstruction["UseFT1A"].ToString() == "False")
                        {
                            continue;
                        }

                        if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && scriptInstruction["UseFC6A"].ToString() == "False")
                        {
                            continue;
                        }

                        functionLists.Add(scriptInstruction["Function"].ToString());
                    }

                    if (functionLists.Count > 0)
                    {
                        this.lstCategory.Items.Add(category);
                    }
                }

                if (this.lstCategory.Items.Count > 0)
                {
                    // Selecting the first category raises SelectedIndexChanged, which fills the
                    // function list through SetFunctions.
                    this.lstCategory.SelectedIndex = 0;
                }
            }
        }


        public void ScriptHighlightCancelEvent()
        {
            //After cancel of the dialog box Find and replace functionality will work freshly
            isFirstFind = true;
            // Resets the search state so that the next Find starts fresh.
            overFlowExeception = true;
        }

        public void ReplaceWord(string replaceWord, string searchTextBoxx, bool matchCase, bool wholeMatchCase)
        {
            TextBox txtReplace = new TextBox();
            txtReplace.Text = replaceWord;

            TextBox txtsearch = new TextBox();
            txtsearch.Text = searchTextBoxx;

            // Replace All: Regex.Replace with a count and a start offset replaces at most
            // MatchCount matches from the caret onward. MatchCount comes from the last new search
            // in FindText.
            Regex regex = GetRegExpression(searchTextBoxx, matchCase, wholeMatchCase);

            string resultReplace;
            int index = txtScript.SelectionStart;

            resultReplace = regex.Replace(txtScript.Text, txtReplace.Text, FindAndReplaceForm.MatchCount, index);

            // An unchanged text means nothing matched. Otherwise the new text is set with
            // TextChanged detached, the caret is put back and a full pass recolors the script.
            if (txtScript.Text != resultReplace)
            {
                txtScript.TextChanged -= new EventHandler(this.txtScript_TextChanged);
                txtScript.Text = resultReplace;
                txtScript.SelectionStart = index;
                isFormatNotDone = true;
                FormatScriptText(true);
            }
            else
            {
                MessageBox.Show("Cannot find '" + txtsearch.Text + "'.   ", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            txtScript.Focus();
        }

        /// <summary>
        /// Changes search loop status
        /// </summary>
        /// <param name="status">The status</param>
        public void ChangeSearchLoopStatus(bool status)
        {
            // Whatever status is passed, the next FindText starts a new search.
            isFirstFind = true;
        }

        /// <summary>
        /// The FindText
        /// </summary>
        /// <param name="searchText">The searchText</param>
        /// <param name="matchCase">The matchCase</param>
        /// <param name="wholeMatchCase">The wholeMatchCase</param>
        public void FindText(string searchText, bool matchCase, bool wholeMatchCase)
        {
            try
            {
                searchTextBoxx = searchText;
                // A full pass first removes any earlier highlighting; the user's selection is
                // restored.
                FormatScriptText(true);
                // A new search builds the regex, stores the first match in currentSelectedText and
                // stores the total match count for the dialog. Finding nothing sets the flag that
                // makes this call report "not found" below.
                if (isFirstFind)
                {
                    regex = GetRegExpression(searchTextBoxx, matchCase, wholeMatchCase);
                    match = regex.Match(currentSelectedText);
                    FindAndReplaceForm.MatchCount = regex.Matches(currentSelectedText).Count;
                    if (!match.Success)
                    {
                        overFlowExeception = true;
                    }

                    isFirstFind = false;
                }
                else
                {
                    // A continued search starts one character after the previous match. Inside the
                    // replace flow, while at most one Yes has been clicked, currentSelectionStart
                    // is added to that position.
                    overFlowExeception = false;


                    regex = GetRegExpression(searchTextBoxx, matchCase, wholeMatchCase);
                    if (!FindAndReplaceForm.IsCalledFromReplaceDialog || ScriptConfirmationDialogForReplace.btnYesClicked > 1)
                    {
                        match = regex.Match(currentSelectedText, match.Index + 1);
                    }
                    else
                    {
                        match = regex.Match(currentSelectedText, currentSelectionStart + match.Index + 1);
                    }
                }

                if (match.Success)
                {
                    // After a replacement currentSelectedText is the whole script, so in the
                    // replace flow the index is used as it is; for a plain find the selection
                    // offset is added.
                    if (FindAndReplaceForm.IsCalledFromReplaceDialog)
                    {
                        this.txtScript.SelectionStart = match.Index;
                    }
                    else
                    {
                        this.txtScript.SelectionStart = currentSelectionStart + match.Index;
                    }

                    this.txtScript.SelectionLength = match.Length;
                    overFlowExeception = false;
                    ScriptConfirmationDialogForReplace.IsMatchNotFound = false;
                }
                else if (match.Index == 0 && !isFirstFind && overFlowExeception)
                {
                    this.FormatScriptText(true);
                    this.txtScript.SelectionLength = 0;
                    this.txtScript.SelectionStart = 0;
                    isFirstFind = true;
                    MessageBox.Show(string.Format(this.xmlResourceManager.GetMLString("CAN_NOT_FIND", "Cannot find"), searchTextBoxx), System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ScriptConfirmationDialogForReplace.IsMatchNotFound = FindAndReplaceForm.ReplaceType == ReplaceType.ReplaceAll || FindAndReplaceForm.ReplaceType == ReplaceType.Replace ? true : false;
                }
                else
                {
                    // A continued search that ran past the last match wraps around: it resets and
                    // calls itself as a new search. The inner call either selects the first match
                    // or reports "not found", so this recursion is only one level deep.
                    this.txtScript.SelectionStart = 0;
                    this.txtScript.SelectionLength = 0;
                    isFirstFind = true;
                    this.FindText(searchText, matchCase, wholeMatchCase);
                    this.txtScript.Redo();
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Gets the RegExpression
        /// </summary>
        /// <param name="searchTextBox">The searchTextBox.</param>
        /// <param name="matchCaseCheckBox">The matchCaseCheckBox.</param>
        /// <param name="isWholematchCase">The isWholematchCase.</param>
        /// <returns>Returns <see cref="Regex"/>.</returns>
        public Regex GetRegExpression(string searchTextBox, bool matchCaseCheckBox, bool isWholematchCase)
        {
            Regex regularExpression;
            string regularText = searchTextBox;
            // The search text is escaped, so it is matched literally.
            regularText = System.Text.RegularExpressions.Regex.Escape(regularText);
            if (isWholematchCase)
            {
                // The lookarounds require the match to start and end at a boundary between
                // whitespace and non-whitespace, or at the edge of the text. For example, "a"
                // matches in "a b" but not in "ab", and "D0" does not match inside "[D0]".
                regularText = @"(?:(?<=^|\s)(?=\S)|(?<=\S|^)(?=\s))" + regularText + @"(?:(?<=\S)(?=\s|$)|(?<=\s)(?=\S|$))";
            }

            if (matchCaseCheckBox)
            {
                regularExpression = new Regex(regularText);
            }
            else
            {
                regularExpression = new Regex(regularText, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
            }

            return regularExpression;
        }

        /// <summary>
        /// Replaces ScriptEditor Data
        /// </summary>
        /// <param name="replaceText">The replaceText.</param>
        /// <param name="searchText">The searchText.</param>
        /// <param name="matchCase">The matchCase.</param>
        /// <param name="wholeMatchCase">The wholeMatchCase.</param>
        public void ReplaceScriptData(string replaceText, string searchText, bool matchCase, bool wholeMatchCase)
        {
            Regex regularExpression = GetRegExpression(searchText, matchCase, wholeMatchCase);

            // Replaces only when the current selection is exactly one whole match, that is, the
            // text the last find selected.
            Match match = regularExpression.Match(txtScript.SelectedText);

            if (match.Success && match.Value == this.txtScript.SelectedText)
            {
                this.txtScript.SelectedText = replaceText;
                this.FormatScriptText(true);
                // After a replacement the whole script becomes the search text, which is why
                // FindText treats replace-flow indexes as absolute.
                currentSelectedText = this.txtScript.Text;
            }

            // Moves on to the next match while the last new search counted any.
            if (FindAndReplaceForm.MatchCount > 0)
            {
                this.FindText(searchText, matchCase, wholeMatchCase);
            }
        }

        /// <summary>
        /// Sets the functions.
        /// </summary>
        private void SetFunctions()
        {
            this.lstFunction.Items.Clear();
            string sortExpression = "Category = '" + this.currentSelectedCondition + "'";
            foreach (DataRow scriptInstruction in this.scriptInstructionDataSet.Tables["ScriptInstruction"].Select(sortExpression))
            {
                // Same FT1A and FC6A exclusions as SetCategories. Selecting the first function
                // fills the description and the format box.
                if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) && scriptInstruction["UseFT1A"].ToString() == "False")
                {
                    continue;
                }

                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && scriptInstruction["UseFC6A"].ToString() == "False")
                {
                    continue;
                }

                this.lstFunction.Items.Add(scriptInstruction["Function"].ToString());
            }

            if (this.lstFunction.Items.Count > 0)
            {
                this.lstFunction.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// Sets the visibilty for function list.
        /// </summary>
        /// <param name="show">if set to <c>true</c> [show].</param>
        private void SetVisibiltyForFunctionList(bool show)
        {
            this.btnHideFunctionList.Checked = !show;
            this.grpFunctionList.Visible = show;
            this.lblFunctionList.Visible = show;
            if (!show)
            {
                // Resizes the script box down to the compilation output label when the list is
                // hidden, or to the cursor label when it is shown. With the starting coordinates
                // set in InitializeComponent this gives 558−83=475 or 308−83=225 pixels.
                this.txtScript.Height = this.lblScriptCompilationOutput.Location.Y - this.btnErrorCheck.Location.Y;
            }
            else
            {
                this.txtScript.Height = this.lblCursorPos.Location.Y - this.btnErrorCheck.Location.Y;
            }

            // Saved so that the next editor opens with the same visibility.
            ConfigManager.Instance.ShowScriptFunctionList = show;
            if (this.btnHideFunctionList.Checked)
            {
                this.btnHideFunctionList.Text = XMLResourceManager.Default.GetMLString("SHOW_FUN_LIST", "Show Function &List");
            }
            else
            {
                this.btnHideFunctionList.Text = XMLResourceManager.Default.GetMLString("HIDE_FUN_LIST", "Hide Function &List");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IsFirstFind
        /// </summary>
        public static bool IsFirstFind
        {
            get
            {
                return isFirstFind;
            }

            // Static, so setting it changes the search state of every open editor.
            set
            {
                isFirstFind = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IsCalledFromScriptCommand
        /// </summary>
        public bool IsCalledFromScriptCommand
        {
            get
            {
                return this.isCalledFromScriptCommandOrGlobalScript;
            }

            // The same flag as the constructor's isDirectCall; setting it before OK changes how OK
            // sets IsModified.
            set
            {
                this.isCalledFromScriptCommandOrGlobalScript = value;
            }
        }


        /// <summary>
        /// Gets or sets the Compile
        /// </summary>
        public DelCompile Compile
        {
            get
            {
                return this.delCompile;
            }

            // Without a Compile delegate, OK validates and writes the fields back but does not
            // close the dialog, and Error Check does nothing.
            set
            {
                this.delCompile = value;
            }
        }

        /// <summary>
        /// Gets or sets the InsertDevice
        /// </summary>
        public DelInsertDevice InsertDevice
        {
            get
            {
                return this.delInsertDevice;
            }

            // Used by Insert Device for launchers other than WNV; a null delegate makes the button
            // do nothing.
            set
            {
                this.delInsertDevice = value;
            }
        }

        /// <summary>
        /// Gets or sets the InsertDeviceForWNV3
        /// </summary>
        public DelInsertDeviceWNV3 InsertDeviceForWNV3
        {
            get
            {
                return this.delInsertDeviceWNV3;
            }

            // Used by Insert Device for WNV, with the "ALL" filter.
            set
            {
                this.delInsertDeviceWNV3 = value;
            }
        }

        #region FindAndReplace

        private void btnFind_Click(object sender, EventArgs e)
        {
            string find = this.xmlResourceManager.GetMLString("FIND_0");

            //Get the Current selection
            if (!string.IsNullOrEmpty(this.txtScript.SelectedText))
            {
                currentSelectedText = this.txtScript.SelectedText;
                currentSelectionStart = this.txtScript.SelectionStart;
            }
            else
            {
                currentSelectedText = this.txtScript.Text;
                currentSelectionStart = 0;
            }

            this.CreateFindReplaceFormObject(ReplaceType.Find, find);
        }

        /// <summary>
        /// Creates the Object of FindAndReplaceForm Dialogbox
        /// </summary>
        /// <param name="actionType">The Init Action Type</param>
        /// <param name="displayText">The Find/Replace</param>
        private void CreateFindReplaceFormObject(ReplaceType actionType, string displayText)
        {
            //Open search and Replace dialog
            FindAndReplaceForm findReplaceDialog = new FindAndReplaceForm(displayText, actionType);
            findReplaceDialog.OnScripReplaceTex += new EventHandler<ReplaceTextEventArg>(this.findAndReplace_OnScripReplaceTex);
            // Stays true while the modal dialog is open, so scroll passes made during a search
            // still resume painting in FormatScriptText.
            this.isFindOrReplaceDone = true;
            findReplaceDialog.ShowDialog(); // Show dialog becaue we want to go back to the ScriptEditor
            this.isFindOrReplaceDone = false;
        }

        private void btnReplace_Click(object sender, EventArgs e)
        {
            string replace = this.xmlResourceManager.GetMLString("REPLACE_0");
            //Get the Current selection
            if (!string.IsNullOrEmpty(this.txtScript.SelectedText))
            {
                currentSelectedText = this.txtScript.SelectedText;
                currentSelectionStart = this.txtScript.SelectionStart;
            }
            else
            {
                currentSelectedText = this.txtScript.Text;
                currentSelectionStart = 0;
            }

            this.CreateFindReplaceFormObject(ReplaceType.Replace, replace);
            // Snapshot taken after the dialog closes, so the next edit is not compared with text
            // from before the replacements.
            this.previousScript = this.txtScript.Text;
        }

        private void findAndReplace_OnScripReplaceTex(object sender, ReplaceTextEventArg e)
        {
            // Routes the dialog's requests: Find, Replace for the current match, Replace All, and
            // Cancel, which resets the search state.
            switch (e.TextReplaceType)
            {
                case ReplaceType.Find:
                    this.FindText(e.SearchTextBox, e.IsMatchCase, e.IsWholeMatchCase);
                    break;
                case ReplaceType.Replace:
                    this.ReplaceScriptData(e.ReplaceTextBox, e.SearchTextBox, e.IsMatchCase, e.IsWholeMatchCase);
                    break;
                case ReplaceType.ReplaceAll:
                    this.ReplaceWord(e.ReplaceTextBox, e.SearchTextBox, e.IsMatchCase, e.IsWholeMatchCase);
                    break;
                case ReplaceType.Cancel:
                    this.ScriptHighlightCancelEvent();
                    break;
            }
        }


        #endregion

        #region Dialog Handlers

        private void ScriptEditorDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Keeps the size for the next editor, whichever way this one closes.
            scriptEditorformHeight = this.Size.Height;
            scriptEditorformWidth = this.Size.Width;

            //resetting currentSelectionStart parameter
            currentSelectionStart = 0;
        }

        /// <summary>
        /// Double click, single click and selection change all jump to the line named in the
        /// selected message.
        /// </summary>
        private void lsrComilationErrors_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            HighlightLineInScriptEditor();
        }

        private void lsrComilationErrors_SelectedIndexChanged(object sender, EventArgs e)
        {
            HighlightLineInScriptEditor();
        }

        private void lsrComilationErrors_MouseClick(object sender, MouseEventArgs e)
        {
            HighlightLineInScriptEditor();
        }

        private void HighlightLineInScriptEditor()
        {

            try
            {
                if (this.lsrComilationErrors.Items.Count != 0 && this.lsrComilationErrors.SelectedItem != null)
                {

                    string tempString = this.lsrComilationErrors.SelectedItem.ToString();

                    if (!string.IsNullOrEmpty(tempString))
                    {
                        // Reads the third space-separated token up to ')' as a 1-based line
                        // number. For example, "x y 12) ..." selects line index 11. Any failure
                        // here falls through to the second parser.
                        int lineNumber = int.Parse(tempString.Split(' ')[2].Split(')')[0].Trim().ToString());
                        this.txtScript.Select(this.txtScript.GetFirstCharIndexFromLine(lineNumber - 1), this.txtScript.Lines[lineNumber - 1].Length);
                        // Just bring the text box in to focus
                        this.txtScript.Focus();
                    }
                }
            }
            catch
            {
                try
                {
                    if (this.lsrComilationErrors.Items.Count != 0 && this.lsrComilationErrors.SelectedItem != null)
                    {
                        string strLineNO = this.lsrComilationErrors.SelectedItem.ToString().Split(':')[0].ToString();

                        string lineNO = string.Empty;
                        int iLineNo = 1;
                        for (int iIndx = 0; iIndx < strLineNO.Length; iIndx++)
                        {
                            if (char.IsDigit(strLineNO[iIndx]))
                            {
                                lineNO += strLineNO[iIndx].ToString();
                            }
                        }

                        if (lineNO.Length > 0)
                        {
                            iLineNo = int.Parse(lineNO);
                        }

                        iLineNo--;
                        this.txtScript.Select(this.txtScript.GetFirstCharIndexFromLine(iLineNo), this.txtScript.Lines[iLineNo].Length);
                        // Just bring the text box in to focus
                        this.txtScript.Focus();
                    }
                }
                catch
                {
                    // Shown only when both parsers fail, for example when the number is beyond the
                    // last line.
                    MessageBox.Show("Could not Highlight The Sentence");
                }
            }
        }

        /// <summary>
        /// This method is used to check the limit of the characters and lines in script editor
        /// </summary>
        /// <returns>
        /// Returns True if we have less than 1025 lines or less than 241 characters for a line
        /// Or else return False along with a error message
        /// </returns>
        private bool CheckLimitOfCharacters()
        {
            // Reports only the first limit exceeded: too many lines first, then the first line
            // that is too long.
            if (this.txtScript.Lines.Length > MaxLines)
            {
                MessageBox.Show(string.Format(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("SCRIPT_EDITOR_LIMIT_ERROR_1"), (MaxLines + 1)), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("SCRIPT_EDITOR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            for (int i = 0; i < this.txtScript.Lines.Length; i++)
            {
                if (this.txtScript.Lines[i].Length > MaxCharactersForOneLine)
                {
                    MessageBox.Show(string.Format(WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("SCRIPT_EDITOR_LIMIT_ERROR_0"), (MaxCharactersForOneLine + 1)), WindLDR.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("SCRIPT_EDITOR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            return true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The button's DialogResult of Cancel, set in InitializeComponent, becomes the form's
            // result, so the caller sees Cancel.
            this.Close();
        }

        #endregion

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.LabelX lblScriptID;
        private DevComponents.Editors.IntegerInput nudScriptID;
        private DevComponents.DotNetBar.Controls.TextBoxX txtScriptName;
        private DevComponents.DotNetBar.LabelX lblScriptName;
        /// <summary>
        /// Public so that code outside the form can reach the script box directly.
        /// </summary>
        public RichTextBoxWithAutoComplete txtScript;
        private DevComponents.DotNetBar.ButtonX btnExport;
        private DevComponents.DotNetBar.ButtonX btnImport;
        private DevComponents.DotNetBar.ButtonX btnErrorCheck;
        private DevComponents.DotNetBar.ButtonX btnInsertDevice;
        private DevComponents.DotNetBar.Controls.GroupPanel grpFunctionList;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.LabelX lblFunctionList;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private System.Windows.Forms.RichTextBox txtFormat;
        private DevComponents.DotNetBar.ButtonX btnInsertFormat;
        private DevComponents.DotNetBar.LabelX lblScriptCompilationOutput;
        private DevComponents.DotNetBar.LabelX lblDisplayText;
        private System.Windows.Forms.ListBox lstFunction;
        private System.Windows.Forms.ListBox lstCategory;
        private DevComponents.DotNetBar.LabelX lblDataType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbDataType;
        private DevComponents.DotNetBar.LabelX lblScript;
        private DevComponents.DotNetBar.ButtonX btnOptions;
        private DevComponents.DotNetBar.ButtonX btnFind;
        private DevComponents.DotNetBar.ButtonX btnReplace;
        private DevComponents.DotNetBar.ButtonX btnHideFunctionList;
        private DevComponents.DotNetBar.LabelX lblCursorPos;
        private System.Windows.Forms.ListBox lsrComilationErrors;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only when disposing and after it was created, then lets the
            // base form release its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and connects most handlers. The script box's KeyDown
        /// and VScroll handlers are connected in Load, not here. The form's MinimumSize of 800×673
        /// also bounds the size set in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbDataType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblDataType = new DevComponents.DotNetBar.LabelX();
            this.txtScriptName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblScriptName = new DevComponents.DotNetBar.LabelX();
            this.nudScriptID = new DevComponents.Editors.IntegerInput();
            this.lblScriptID = new DevComponents.DotNetBar.LabelX();
            this.lblScriptCompilationOutput = new DevComponents.DotNetBar.LabelX();
            this.lblFunctionList = new DevComponents.DotNetBar.LabelX();
            this.grpFunctionList = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lstFunction = new System.Windows.Forms.ListBox();
            this.lstCategory = new System.Windows.Forms.ListBox();
            this.lblDisplayText = new DevComponents.DotNetBar.LabelX();
            this.btnInsertFormat = new DevComponents.DotNetBar.ButtonX();
            this.btnInsertDevice = new DevComponents.DotNetBar.ButtonX();
            this.txtFormat = new System.Windows.Forms.RichTextBox();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.btnExport = new DevComponents.DotNetBar.ButtonX();
            this.btnImport = new DevComponents.DotNetBar.ButtonX();
            this.btnErrorCheck = new DevComponents.DotNetBar.ButtonX();
            this.txtScript = new RichTextBoxWithAutoComplete();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.lblScript = new DevComponents.DotNetBar.LabelX();
            this.btnOptions = new DevComponents.DotNetBar.ButtonX();
            this.btnFind = new DevComponents.DotNetBar.ButtonX();
            this.btnReplace = new DevComponents.DotNetBar.ButtonX();
            this.btnHideFunctionList = new DevComponents.DotNetBar.ButtonX();
            this.lblCursorPos = new DevComponents.DotNetBar.LabelX();
            this.lsrComilationErrors = new System.Windows.Forms.ListBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudScriptID)).BeginInit();
            this.grpFunctionList.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbDataType
            // 
            this.cmbDataType.DisplayMember = "Text";
            this.cmbDataType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataType.FormattingEnabled = true;
            this.cmbDataType.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.cmbDataType.ItemHeight = 14;
            this.cmbDataType.Location = new System.Drawing.Point(520, 32);
            this.cmbDataType.Name = "cmbDataType";
            this.cmbDataType.Size = new System.Drawing.Size(140, 20);
            this.cmbDataType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbDataType.TabIndex = 2;
            // 
            // lblDataType
            // 
            this.lblDataType.AutoSize = true;
            this.lblDataType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataType.Location = new System.Drawing.Point(436, 35);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(60, 14);
            this.lblDataType.TabIndex = 1;
            this.lblDataType.Tag = "TXT=DATATYPE_2;";
            this.lblDataType.Text = "&DataType:";
            // 
            // txtScriptName
            // 
            this.txtScriptName.BackColor = System.Drawing.Color.White;
            this.txtScriptName.Border.Class = "TextBoxBorder";
            this.txtScriptName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtScriptName.ForeColor = System.Drawing.Color.Black;
            this.txtScriptName.Location = new System.Drawing.Point(160, 32);
            this.txtScriptName.Name = "txtScriptName";
            this.txtScriptName.Size = new System.Drawing.Size(260, 19);
            this.txtScriptName.TabIndex = 1;
            this.txtScriptName.WatermarkText = "Test Script";
            this.txtScriptName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtScriptName_KeyDown);
            // 
            // lblScriptName
            // 
            this.lblScriptName.AutoSize = true;
            this.lblScriptName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScriptName.Location = new System.Drawing.Point(12, 35);
            this.lblScriptName.Name = "lblScriptName";
            this.lblScriptName.Size = new System.Drawing.Size(74, 14);
            this.lblScriptName.TabIndex = 0;
            this.lblScriptName.Tag = "TXT=IDS_SCRIPTNAME;";
            this.lblScriptName.Text = "Script &Name:";
            // 
            // nudScriptID
            // 
            this.nudScriptID.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudScriptID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudScriptID.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.nudScriptID.Location = new System.Drawing.Point(160, 8);
            this.nudScriptID.MaxValue = 255;
            this.nudScriptID.MinValue = 1;
            this.nudScriptID.Name = "nudScriptID";
            this.nudScriptID.ShowUpDown = true;
            this.nudScriptID.Size = new System.Drawing.Size(50, 19);
            this.nudScriptID.TabIndex = 0;
            this.nudScriptID.Value = 1;
            // 
            // lblScriptID
            // 
            this.lblScriptID.AutoSize = true;
            this.lblScriptID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScriptID.Location = new System.Drawing.Point(12, 11);
            this.lblScriptID.Name = "lblScriptID";
            this.lblScriptID.Size = new System.Drawing.Size(57, 14);
            this.lblScriptID.TabIndex = 0;
            this.lblScriptID.Tag = "TXT=IDS_SCRIPTID;";
            this.lblScriptID.Text = "Script &ID:";
            // 
            // lblScriptCompilationOutput
            // 
            this.lblScriptCompilationOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblScriptCompilationOutput.AutoSize = true;
            this.lblScriptCompilationOutput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScriptCompilationOutput.Location = new System.Drawing.Point(15, 558);
            this.lblScriptCompilationOutput.Name = "lblScriptCompilationOutput";
            this.lblScriptCompilationOutput.Size = new System.Drawing.Size(143, 14);
            this.lblScriptCompilationOutput.TabIndex = 0;
            this.lblScriptCompilationOutput.Tag = "TXT=SCRIPT_COMPILATION_OUTPUT;";
            this.lblScriptCompilationOutput.Text = "Script Compil&ation Output:";
            // 
            // lblFunctionList
            // 
            this.lblFunctionList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFunctionList.AutoSize = true;
            this.lblFunctionList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFunctionList.Location = new System.Drawing.Point(32, 330);
            this.lblFunctionList.Name = "lblFunctionList";
            this.lblFunctionList.Size = new System.Drawing.Size(68, 14);
            this.lblFunctionList.TabIndex = 0;
            this.lblFunctionList.Tag = "TXT=FUNCTION_LIST;";
            this.lblFunctionList.Text = "Function List";
            this.lblFunctionList.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // grpFunctionList
            // 
            this.grpFunctionList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpFunctionList.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.grpFunctionList.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpFunctionList.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpFunctionList.Controls.Add(this.lstFunction);
            this.grpFunctionList.Controls.Add(this.lstCategory);
            this.grpFunctionList.Controls.Add(this.lblDisplayText);
            this.grpFunctionList.Controls.Add(this.btnInsertFormat);
            this.grpFunctionList.Controls.Add(this.btnInsertDevice);
            this.grpFunctionList.Controls.Add(this.txtFormat);
            this.grpFunctionList.Controls.Add(this.labelX4);
            this.grpFunctionList.Controls.Add(this.labelX3);
            this.grpFunctionList.Controls.Add(this.labelX2);
            this.grpFunctionList.Location = new System.Drawing.Point(15, 334);
            this.grpFunctionList.MaximumSize = new System.Drawing.Size(750, 222);
            this.grpFunctionList.MinimumSize = new System.Drawing.Size(750, 212);
            this.grpFunctionList.Name = "grpFunctionList";
            this.grpFunctionList.Size = new System.Drawing.Size(750, 222);
            this.grpFunctionList.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpFunctionList.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpFunctionList.Style.BackColorGradientAngle = 90;
            this.grpFunctionList.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpFunctionList.Style.BorderBottomWidth = 1;
            this.grpFunctionList.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpFunctionList.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpFunctionList.Style.BorderLeftWidth = 1;
            this.grpFunctionList.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpFunctionList.Style.BorderRightWidth = 1;
            this.grpFunctionList.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpFunctionList.Style.BorderTopWidth = 1;
            this.grpFunctionList.Style.CornerDiameter = 4;
            this.grpFunctionList.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpFunctionList.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpFunctionList.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpFunctionList.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpFunctionList.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpFunctionList.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpFunctionList.TabIndex = 11;
            // 
            // lstFunction
            // 
            this.lstFunction.FormattingEnabled = true;
            this.lstFunction.ItemHeight = 12;
            this.lstFunction.Location = new System.Drawing.Point(206, 30);
            this.lstFunction.Name = "lstFunction";
            this.lstFunction.Size = new System.Drawing.Size(148, 88);
            this.lstFunction.TabIndex = 1;
            this.lstFunction.SelectedIndexChanged += new System.EventHandler(this.lstFunction_SelectedIndexChanged);
            // 
            // lstCategory
            // 
            this.lstCategory.FormattingEnabled = true;
            this.lstCategory.ItemHeight = 12;
            this.lstCategory.Location = new System.Drawing.Point(3, 30);
            this.lstCategory.Name = "lstCategory";
            this.lstCategory.Size = new System.Drawing.Size(197, 88);
            this.lstCategory.TabIndex = 0;
            this.lstCategory.SelectedIndexChanged += new System.EventHandler(this.lstCategory_SelectedIndexChanged);
            // 
            // lblDisplayText
            // 
            this.lblDisplayText.AutoSize = true;
            this.lblDisplayText.BackColor = System.Drawing.SystemColors.Control;
            this.lblDisplayText.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDisplayText.Location = new System.Drawing.Point(7, 127);
            this.lblDisplayText.MaximumSize = new System.Drawing.Size(580, 92);
            this.lblDisplayText.Name = "lblDisplayText";
            this.lblDisplayText.Size = new System.Drawing.Size(38, 14);
            this.lblDisplayText.TabIndex = 3;
            this.lblDisplayText.Text = "labelX6";
            this.lblDisplayText.WordWrap = true;
            // 
            // btnInsertFormat
            // 
            this.btnInsertFormat.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnInsertFormat.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnInsertFormat.Location = new System.Drawing.Point(615, 127);
            this.btnInsertFormat.Name = "btnInsertFormat";
            this.btnInsertFormat.Size = new System.Drawing.Size(118, 21);
            this.btnInsertFormat.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnInsertFormat.TabIndex = 4;
            this.btnInsertFormat.Tag = "TXT=INSERT_FORMAT;";
            this.btnInsertFormat.Text = "Insert Format";
            this.btnInsertFormat.Click += new System.EventHandler(this.btnInsertFormat_Click);
            // 
            // btnInsertDevice
            // 
            this.btnInsertDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnInsertDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnInsertDevice.Location = new System.Drawing.Point(615, 154);
            this.btnInsertDevice.Name = "btnInsertDevice";
            this.btnInsertDevice.Size = new System.Drawing.Size(118, 21);
            this.btnInsertDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnInsertDevice.TabIndex = 5;
            this.btnInsertDevice.Tag = "TXT=INSERT_DEVICE;";
            this.btnInsertDevice.Text = "Insert Device";
            this.btnInsertDevice.Click += new System.EventHandler(this.btnInsertDevice_Click);
            // 
            // txtFormat
            // 
            this.txtFormat.BackColor = System.Drawing.SystemColors.Control;
            this.txtFormat.ForeColor = System.Drawing.Color.Black;
            this.txtFormat.Location = new System.Drawing.Point(360, 30);
            this.txtFormat.MaxLength = 500;
            this.txtFormat.Name = "txtFormat";
            this.txtFormat.ReadOnly = true;
            this.txtFormat.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtFormat.Size = new System.Drawing.Size(381, 88);
            this.txtFormat.TabIndex = 2;
            this.txtFormat.Text = "";
            // 
            // labelX4
            // 
            this.labelX4.AutoSize = true;
            this.labelX4.BackColor = System.Drawing.SystemColors.Control;
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(360, 7);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(41, 14);
            this.labelX4.TabIndex = 0;
            this.labelX4.Tag = "TXT=FORMAT;";
            this.labelX4.Text = "Format:";
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            this.labelX3.BackColor = System.Drawing.SystemColors.Control;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(206, 7);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(56, 14);
            this.labelX3.TabIndex = 0;
            this.labelX3.Tag = "TXT=FUNCTION;";
            this.labelX3.Text = "F&unction:";
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.BackColor = System.Drawing.SystemColors.Control;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(7, 7);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(57, 14);
            this.labelX2.TabIndex = 0;
            this.labelX2.Tag = "TXT=CATEGORY;";
            this.labelX2.Text = "&Category:";
            // 
            // btnExport
            // 
            this.btnExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExport.Location = new System.Drawing.Point(616, 137);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(150, 21);
            this.btnExport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnExport.TabIndex = 6;
            this.btnExport.Tag = "TXT=EXPORT_2;";
            this.btnExport.Text = "E&xport";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnImport
            // 
            this.btnImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnImport.Location = new System.Drawing.Point(616, 110);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(150, 21);
            this.btnImport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnImport.TabIndex = 5;
            this.btnImport.Tag = "TXT=IMPORT_3;";
            this.btnImport.Text = "I&mport";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnErrorCheck
            // 
            this.btnErrorCheck.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnErrorCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnErrorCheck.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnErrorCheck.Location = new System.Drawing.Point(616, 83);
            this.btnErrorCheck.Name = "btnErrorCheck";
            this.btnErrorCheck.Size = new System.Drawing.Size(150, 21);
            this.btnErrorCheck.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnErrorCheck.TabIndex = 4;
            this.btnErrorCheck.Tag = "TXT=ERROR_CHECK_1;";
            this.btnErrorCheck.Text = "E&rror Check";
            this.btnErrorCheck.Click += new System.EventHandler(this.btnErrorCheck_Click);
            // 
            // txtScript
            // 
            this.txtScript.AcceptsTab = true;
            this.txtScript.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtScript.DetectUrls = false;
            this.txtScript.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtScript.HideSelection = false;
            this.txtScript.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtScript.Location = new System.Drawing.Point(12, 83);
            this.txtScript.Name = "txtScript";
            this.txtScript.Size = new System.Drawing.Size(595, 241);
            this.txtScript.TabIndex = 3;
            this.txtScript.TabStop = false;
            this.txtScript.Text = "";
            this.txtScript.WordWrap = false;
            this.txtScript.SelectionChanged += new System.EventHandler(this.txtScript_SelectionChanged);
            this.txtScript.TextChanged += new System.EventHandler(this.txtScript_TextChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(690, 624);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 21);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Tag = "TXT=IDS_CANCEL;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOk.Location = new System.Drawing.Point(610, 624);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 21);
            this.btnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOk.TabIndex = 13;
            this.btnOk.Tag = "TXT=OK_0;";
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblScript
            // 
            this.lblScript.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScript.Location = new System.Drawing.Point(12, 56);
            this.lblScript.Name = "lblScript";
            this.lblScript.Size = new System.Drawing.Size(134, 21);
            this.lblScript.TabIndex = 3;
            this.lblScript.Tag = "TXT=SCRIPT_1;";
            this.lblScript.Text = "&Script:";
            // 
            // btnOptions
            // 
            this.btnOptions.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOptions.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOptions.Location = new System.Drawing.Point(616, 163);
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.Size = new System.Drawing.Size(150, 21);
            this.btnOptions.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOptions.TabIndex = 7;
            this.btnOptions.Tag = "TXT=INVERT_OPTION;";
            this.btnOptions.Text = "&Options";
            this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
            // 
            // btnFind
            // 
            this.btnFind.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFind.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFind.Location = new System.Drawing.Point(616, 190);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(150, 21);
            this.btnFind.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnFind.TabIndex = 8;
            this.btnFind.Tag = "TXT=FIND_2;";
            this.btnFind.Text = "Find";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // btnReplace
            // 
            this.btnReplace.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReplace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReplace.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnReplace.Location = new System.Drawing.Point(616, 217);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(150, 21);
            this.btnReplace.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnReplace.TabIndex = 9;
            this.btnReplace.Tag = "TXT=REPLACE_2;";
            this.btnReplace.Text = "Re&place";
            this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
            // 
            // btnHideFunctionList
            // 
            this.btnHideFunctionList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnHideFunctionList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHideFunctionList.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnHideFunctionList.Location = new System.Drawing.Point(616, 244);
            this.btnHideFunctionList.Name = "btnHideFunctionList";
            this.btnHideFunctionList.Size = new System.Drawing.Size(150, 23);
            this.btnHideFunctionList.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnHideFunctionList.TabIndex = 10;
            this.btnHideFunctionList.Tag = "TXT=HIDE_FUN_LIST;";
            this.btnHideFunctionList.Text = "Hide Function &List";
            this.btnHideFunctionList.Click += new System.EventHandler(this.btnHideFunctionList_Click);
            // 
            // lblCursorPos
            // 
            this.lblCursorPos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCursorPos.AutoSize = true;
            this.lblCursorPos.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCursorPos.Location = new System.Drawing.Point(616, 308);
            this.lblCursorPos.Name = "lblCursorPos";
            this.lblCursorPos.Size = new System.Drawing.Size(113, 14);
            this.lblCursorPos.TabIndex = 8;
            this.lblCursorPos.Text = "Cursor (Ln {1}, Col {1})";
            // 
            // lsrComilationErrors
            // 
            this.lsrComilationErrors.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lsrComilationErrors.FormattingEnabled = true;
            this.lsrComilationErrors.ItemHeight = 12;
            this.lsrComilationErrors.Location = new System.Drawing.Point(15, 574);
            this.lsrComilationErrors.Name = "lsrComilationErrors";
            this.lsrComilationErrors.Size = new System.Drawing.Size(750, 40);
            this.lsrComilationErrors.TabIndex = 12;
            this.lsrComilationErrors.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lsrComilationErrors_MouseClick);
            this.lsrComilationErrors.SelectedIndexChanged += new System.EventHandler(this.lsrComilationErrors_SelectedIndexChanged);
            this.lsrComilationErrors.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lsrComilationErrors_MouseDoubleClick);
            // 
            // ScriptEditorDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 656);
            this.Controls.Add(this.lsrComilationErrors);
            this.Controls.Add(this.lblCursorPos);
            this.Controls.Add(this.btnHideFunctionList);
            this.Controls.Add(this.btnReplace);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.btnOptions);
            this.Controls.Add(this.lblScript);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblScriptCompilationOutput);
            this.Controls.Add(this.lblFunctionList);
            this.Controls.Add(this.grpFunctionList);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnErrorCheck);
            this.Controls.Add(this.txtScript);
            this.Controls.Add(this.cmbDataType);
            this.Controls.Add(this.lblDataType);
            this.Controls.Add(this.txtScriptName);
            this.Controls.Add(this.lblScriptName);
            this.Controls.Add(this.nudScriptID);
            this.Controls.Add(this.lblScriptID);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 673);
            this.Name = "ScriptEditorDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=SCRIPT_EDITOR;";
            this.Text = "Script Editor";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.ScriptEditorDialog_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScriptEditorDialog_FormClosing);
            this.Load += new System.EventHandler(this.ScriptEditorDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudScriptID)).EndInit();
            this.grpFunctionList.ResumeLayout(false);
            this.grpFunctionList.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
