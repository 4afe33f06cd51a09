/*
 * Edits an email body in a rich text box where embedded data-register blocks appear as protected,
 * blue, bold text made of a register name, "(", a type character and ")". Each block's StartPos
 * and EndPos are held by the email in CurrentSelectedEmail and must stay in step with that text.
 * Keyboard, mouse and context-menu edits therefore widen selections to whole blocks, remove the
 * blocks a selection covers from the email, and re-highlight changed ones. Copy, paste and clear
 * are posted as window messages and finished in WndProc, after key processing returns. Position
 * checks also record the block they find in shared state that the edit and delete methods then act
 * on.
 */
using System;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.DialogManager;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Drawing;


namespace DialogManager.EmailEditor
{
    public class EmbededDataRegisterTextBox : RichTextBox
    {
        #region Constructor

        public EmbededDataRegisterTextBox()
            
        {
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Any input language whose three-letter ISO name is not "eng" counts as non-English; after
        /// a copy this decides whether a paste is re-posted.
        /// </summary>
        private bool InputLanguageIsNotEnglish()
        {
            if (InputLanguage.CurrentInputLanguage.Culture.ThreeLetterISOLanguageName.ToString()
                != "eng")
            {                
                return true;
            }
            return false;
        }


        /// <summary>
        /// Runs before the control's own key handling, and returning true swallows the key. Undo,
        /// redo and cut are swallowed outright, so text changes only through the paths that keep
        /// block positions in step.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Control | Keys.Z:
                    return true;

                case Keys.Control | Keys.Y:
                    return true;

                case Keys.Control | Keys.X:
                    return true;

                // With nothing selected, Delete first selects the one character after the caret.
                // If a selection then exists, the clear is posted and finished in WndProc;
                // otherwise, with the caret at the end of the text, the key passes on.
                case Keys.Delete:
                    if (SelectionLength == 0)
                    {                       
                        this.Select(SelectionStart, 1);
                    }

                    if (SelectionLength > 0)
                    {
                        PostMessage(this.Handle, WM_CLEAR, 0, 0);
                        return true;
                    }
                    return base.ProcessCmdKey(ref msg, keyData);


                case Keys.Back:

                    if (SelectionLength > 0)
                    {
                        // The selection is widened to whole blocks, the blocks it covers are
                        // deleted from the email, and the text is removed and re-highlighted. The
                        // one case left to the base handler is a widened selection of exactly 8
                        // characters whose start plus one is not inside a valid block.
                        SelectEmbededDataRgisterFullText();

                        if ((!((SelectionLength == 8))) || (IsSelectedTextIsDataRegister(SelectionStart + 1)))
                        {
                            DeleteAllDataBlocksFromSelectedText(currentSelectedEmail);
                            SelectionProtected = false;
                            SelectedText = ("");
                            HilightAllModifiedDataRegister();
                            return true;
                        }
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
                    
                    // With no selection, Backspace with the caret inside a block opens the block
                    // editor instead of erasing a character.
                    if (IsSelectedTextIsDataRegister(this.SelectionStart))
                    {
                        EditBlockUnderCursor();
                        return true;                        
                    }
                    return base.ProcessCmdKey(ref msg, keyData);

                // Paste is posted only when the clipboard holds text, but the key is swallowed
                // either way, so other clipboard data is never pasted.
                case Keys.Insert | Keys.Shift:
                case Keys.Control | Keys.V:
                    if (Clipboard.ContainsText())
                    {
                        PostMessage(this.Handle, WM_PASTE, 0, 0);
                    }
                    return true;
                    
                case Keys.Insert | Keys.Control:
                case Keys.Control | Keys.C:
                    // Copy goes through WndProc so the selection can be widened to whole blocks
                    // first.
                    PostMessage(this.Handle, WM_COPY, 0, 0);
                    return true;                
                    
                case Keys.Control | Keys.A:
                    this.SelectAll();
                    return true;

                default:                    
                    return base.ProcessCmdKey(ref msg, keyData);
                    
            }            
        }
       
        /// <summary>
        /// Completes copy, clear and paste messages, whether posted here or sent by the system;
        /// each widens the selection to whole blocks before the base control acts on it.
        /// </summary>
        protected override void WndProc(ref Message m)
        {      
            switch (m.Msg)
            {
                // After the base copy, OnTextCopy is raised. If the input language is non-English
                // and text is still selected, a paste is then posted, which writes the clipboard
                // back over that same selection.
                case WM_COPY:
                    SelectEmbededDataRgisterFullText();
                    base.WndProc(ref m);
                    OnTextCopy(this, null);
                    if (InputLanguageIsNotEnglish())
                    {
                        if (SelectedText != string.Empty)
                        {
                            PostMessage(this.Handle, WM_PASTE, 0, 0);
                        }
                    }
                    return;

                // Records the selection start and removes the covered blocks from the email. It
                // then unprotects the selection so the base control can delete block text.
                case WM_CLEAR:
                    SelectEmbededDataRgisterFullText();
                    textSelectionStartBeforePaste = SelectionStart;
                    DeleteAllDataBlocksFromSelectedText(currentSelectedEmail);
                    SelectionProtected = false;
                    base.WndProc(ref m);
                    return;



                case WM_PASTE:                    

                    // Paste is dropped when the caret sits inside a block with nothing selected.
                    // Otherwise covered blocks are removed and the start position is recorded, and
                    // OnTextPaste is raised after the base paste.
                    if (!(IsSelectedTextIsDataRegister(SelectionStart)) || (SelectedText.Length != 0))
                    {
                        SelectEmbededDataRgisterFullText();
                        //Added brfore processing the paste command                        
                        textSelectionStartBeforePaste = SelectionStart;
                        DeleteAllDataBlocksFromSelectedText(currentSelectedEmail);
                        SelectionProtected = false;
                        base.WndProc(ref m);
                        OnTextPaste(this, null);
                    }
                    return;

                default:        
                    base.WndProc(ref m);                            
                    break;
            }
        }

        /// <summary>
        /// Widens the selection so neither end falls inside a block. Take a block with StartPos 5
        /// and EndPos 11: a selection from 7 of length 10 becomes one from 5 of length 12. A
        /// selection from 2 of length 6 ends at 8, inside the block, so its length grows to 9 to
        /// end at 11.
        /// </summary>
        public void SelectEmbededDataRgisterFullText()
        {
            int leftCursorPos = -1;
            int rightCursorPos = -1;            

            if (IsSelectedTextIsDataRegister(SelectionStart))
            {                
                // A true result from the position check has just set CurrentSelectedDataBlock,
                // which is why it is read right here.
                leftCursorPos = CurrentSelectedDataBlock.StartPos;
            }

            if (leftCursorPos >= 0)
            {
                int textSelectionStart = SelectionStart;
                SelectionStart = leftCursorPos;                
                    
                SelectionLength = SelectionLength + (textSelectionStart - leftCursorPos);                 
            }


            // The end is tested after the start has moved, using the updated SelectionStart.
            if (IsSelectedTextIsDataRegister(SelectionStart + SelectionLength))
            {                
                rightCursorPos = CurrentSelectedDataBlock.EndPos;
            }

            if (rightCursorPos >= 0)
            {                                
                SelectionLength = SelectionLength + (rightCursorPos - (SelectionStart + SelectionLength))  ;                
            }            
        }

        /// <summary>
        /// Relies only on highlighting: any text whose selection color is blue counts as a block,
        /// without checking block positions.
        /// </summary>
        public bool IsSelectedTextIsDataRegister()
        {
            if (SelectionColor == Color.Blue)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when currentTextPos lies strictly between a block's StartPos and
        /// EndPos and the text at StartPos still reads that block's name, "(", type character and
        /// ")". Example: register "D10" with a type that casts to 'W', at StartPos 5, reads
        /// "D10(W)" and has EndPos 11. Positions 6 to 10 match; 5 and 11 do not.
        /// </summary>
        public bool IsSelectedTextIsDataRegister(int currentTextPos)
        {
            bool retValue = false;
            try
            {
                // Cleared first, so after every call IsDataRegisterSelected describes only this
                // position; a match also makes the found block CurrentSelectedDataBlock.
                isDataRegisterSelected = false;
                foreach (KeyValuePair<int, IEmbededDataBlock> kvp in currentSelectedEmail.EmbededDataBlocks)
                {

                    IEmbededDataBlock edb = kvp.Value;

                    // The search stops at the first block containing the position, even when that
                    // block's text then fails a check.
                    if (edb != null && edb.StartPos < currentTextPos && currentTextPos < edb.EndPos)
                    {
                        int textStartPos = edb.StartPos;
                        //Add "(", the type character and ")" to the length
                        int textLength = edb.DataRegister.Length + 3;
                        string currentWord = Text.Substring(textStartPos, textLength);

                        if (!(currentWord.StartsWith("D", StringComparison.InvariantCultureIgnoreCase)))
                        {
                            retValue = false;
                            break;
                        }
                        
                        if (!(currentWord.EndsWith(")", StringComparison.InvariantCultureIgnoreCase)))
                        {
                            retValue =  false;
                            break;
                        }

                        // Splitting at "(" yields the register name and a remainder whose first
                        // character must equal the type character.
                        string[] split = currentWord.Split('(');
                        if (split.Length > 1)
                        {
                            if (split[0].ToString() != edb.DataRegister)
                            {                                
                                retValue =  false;
                                break;
                            }                        
                            if (split[1][0] != (char)(edb).Type)
                            {
                                retValue = false;
                                break;
                            }

                            currentSelectedDataBlock = edb;
                            isDataRegisterSelected = true;
                            retValue = true;
                            break;
                        }
                    }                                        
                }
            }
            catch (Exception)
            {
                // Any exception, such as a null email or a block reaching past the end of the
                // text, yields false.
                retValue = false;
            }
            return retValue;
        }

        /// <summary>
        /// Removes from the email, by number, every block lying wholly inside the current
        /// selection. Blocks only partly covered stay, which is why callers first widen the
        /// selection.
        /// </summary>
        public void DeleteAllDataBlocksFromSelectedText(IEmail email)
        {            
            // Matching blocks are gathered before any is deleted, so the email is not changed
            // while its number list is being enumerated.
            List<IEmbededDataBlock> embededDataBlockPresentInSelectedText = GetListEmbededDRPresentInSelectedText(email);
            if (embededDataBlockPresentInSelectedText != null)
            {                
                foreach (IEmbededDataBlock dataBlock in embededDataBlockPresentInSelectedText)
                {
                    email.DeleteEmbededDataBlock(dataBlock.Number);
                }
            }            
        }
        
        /// <summary>
        /// A block counts when its StartPos is at or after the selection start and its EndPos at or
        /// before the selection end.
        /// </summary>
        private List<IEmbededDataBlock> GetListEmbededDRPresentInSelectedText(IEmail email)
        {
            List<IEmbededDataBlock> embDataBlockList = new List<IEmbededDataBlock>();
            int startPosCursor = SelectionStart;
            int endPosCursor = startPosCursor + SelectionLength;
            int blockNo;
            IEmbededDataBlock edb = null;
            foreach (int no in email.EmbededDataBlockNumberList)
            {                
                blockNo = no;
                edb = email.GetEmbededDataBlock(blockNo);
                if (edb != null
                    && edb.StartPos >= startPosCursor
                    && endPosCursor >= edb.EndPos)
                {
                    embDataBlockList.Add(edb);                    
                }                
            }            
            return embDataBlockList;
        }
        
        /// <summary>
        /// Win32 PostMessage queues the message and returns without waiting. The copy, paste or
        /// clear therefore runs later from the message loop, after the current key or menu handler
        /// has returned.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "PostMessage", CharSet = CharSet.Auto)]
        public static extern bool PostMessage(
            IntPtr hWnd, // handle to destination window
            int Msg, // message
            uint wParam, // first message parameter
            uint lParam // second message parameter
            );

        /// <summary>
        /// Raised from WndProc after the base control has copied or pasted, with this control as
        /// sender and null event data.
        /// </summary>
        public event System.EventHandler OnTextCopy;
        public event System.EventHandler OnTextPaste;

        /// <summary>
        /// A printable character typed over a selection first clears it under the same whole-block
        /// rule as Backspace. If the caret is then inside a block, the character is suppressed, and
        /// a printable one opens the block editor. Outside a block the insertion point is
        /// unprotected so typing goes through.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!(Char.IsControl(e.KeyChar)))
            {
                if (SelectionLength > 0)
                {
                    SelectEmbededDataRgisterFullText();

                    if ((!((SelectionLength == 8))) || (IsSelectedTextIsDataRegister(SelectionStart + 1)))
                    {
                        DeleteAllDataBlocksFromSelectedText(currentSelectedEmail);
                        SelectedText = (String.Empty);
                        HilightAllModifiedDataRegister();
                    }
                }
            }

            if (IsSelectedTextIsDataRegister(SelectionStart))
            {
                e.Handled = true;
            }
            else
            {
                SelectionProtected = false;
            }

            if (!(Char.IsControl(e.KeyChar)) && (IsSelectedTextIsDataRegister(SelectionStart)))
            {
                EditBlockUnderCursor();
            }

            // Resets typing color and font to the control defaults so new text does not take on a
            // block's blue bold style.
            SetDefaultFontForEmailBodyText();

            base.OnKeyPress(e);
        }
        
        /// <summary>
        /// Double-clicking a character inside a block opens the block editor for it.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            int charIndex = this.GetCharIndexFromPosition(e.Location);            
            if (IsSelectedTextIsDataRegister(charIndex))
            {
                EditBlockUnderCursor();
            }
            base.OnMouseDoubleClick(e);  
        }
        
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Back))
            {
                // If the character before the caret belongs to a block, that block is edited
                // instead of erased. Otherwise, a blue selection color suppresses the key so block
                // text is not removed one character at a time.
                if (IsSelectedTextIsDataRegister(SelectionStart - 1))
                {
                    EditBlockUnderCursor();
                    e.Handled = true;
                }
                else
                {
                    if (IsSelectedTextIsDataRegister())
                    {
                        e.Handled = true;
                    }
                }
            }
            else if ((e.KeyCode == Keys.Return))
            {
                // Return over a selection clears it as typed text does. Return with the caret
                // inside a block opens the editor instead of inserting a line break.
                if (SelectionLength > 0)
                {
                    this.SelectEmbededDataRgisterFullText();

                    if ((!((SelectionLength == 8))) || (IsSelectedTextIsDataRegister(SelectionStart + 1)))
                    {
                        DeleteAllDataBlocksFromSelectedText(currentSelectedEmail);
                        SelectedText = (String.Empty);
                        HilightAllModifiedDataRegister();
                    }
                }
                if (IsSelectedTextIsDataRegister(SelectionStart))
                {
                    EditBlockUnderCursor();
                    e.Handled = true;
                }
            }
            else if ((e.KeyData == Keys.Delete))
            {
                // Selects the character after the caret and looks for a block around it. A ")" is
                // tested one position back and any other character one forward, so a caret at a
                // block's StartPos still finds the block. DeleteBlockUnderCursor then removes the
                // whole block if the check succeeded. This branch runs only when ProcessCmdKey
                // passes Delete on.
                this.Select(SelectionStart, 1);

                if (SelectedText == ")")
                {
                    IsSelectedTextIsDataRegister(SelectionStart - 1);
                }
                else
                {
                    IsSelectedTextIsDataRegister(SelectionStart + 1);                    
                }

                DeleteBlockUnderCursor();                
            }

            base.OnKeyDown(e);
        }

        /// <summary>
        /// Acts on the flag and block left by the last position check, removing the block from the
        /// email and its text from the box. Protection is lifted first because protected
        /// RichTextBox text cannot be replaced.
        /// </summary>
        public void DeleteBlockUnderCursor()
        {
            if (IsDataRegisterSelected)
            {
                IEmbededDataBlock dataBlock = this.CurrentSelectedDataBlock;
                IEmail email = GetCurrentSelectedEmail();

                if (dataBlock != null)
                {
                    IsDataRegisterSelected = false;
                    email.DeleteEmbededDataBlock(this.currentSelectedDataBlock.Number);
                    this.Select(dataBlock.StartPos, dataBlock.DataRegister.Length + 3);
                    this.SelectionProtected = false;
                    SelectedText = (string.Empty);
                }
            }
        }

        /// <summary>
        /// Leaves formatting alone while a block is flagged or text is selected; otherwise it sets
        /// the insertion-point color and font.
        /// </summary>
        private void SetDefaultFontForEmailBodyText()
        {
            if (IsDataRegisterSelected || SelectedText.Length > 0)
            {
                return;
            }
            SelectionColor = ForeColor;
            this.SelectionFont = this.Font;   
        }

        /// <summary>
        /// Rewrites and re-styles every block whose IsModifed flag is set and clears the flag. It
        /// then returns the caret to where it was, because styling moves the selection.
        /// hilightInProgress stays raised for the duration.
        /// </summary>
        public void HilightAllModifiedDataRegister()
        {
            int cursorPosition = this.SelectionStart;

            IEmail currentEmailSelected = GetCurrentSelectedEmail();
            hilightInProgress = true;
            foreach (KeyValuePair<int, IEmbededDataBlock> kvp in currentEmailSelected.EmbededDataBlocks)
            {

                IEmbededDataBlock embededDataBlock = kvp.Value;
                if (embededDataBlock != null && embededDataBlock.IsModifed)
                {
                    UpdateDataRegiterWithBlueColor(embededDataBlock);
                    embededDataBlock.IsModifed = false;
                }
            }

            this.SelectionStart = cursorPosition;
            hilightInProgress = false;
        }
        
        /// <summary>
        /// Styles the span from StartPos, of name length plus 3, blue and bold, rewrites it as
        /// name, "(", type character and ")", and protects it. The caret is then placed just past
        /// the block with the previous style and color and without protection, so text typed after
        /// a block is plain. Any exception ends the styling of that block without being rethrown.
        /// </summary>
        private void UpdateDataRegiterWithBlueColor(IEmbededDataBlock dataBlock)
        {
            try
            {
                Color previousForeColor = ForeColor;
                this.Select(dataBlock.StartPos, dataBlock.DataRegister.Length + 3);
                SelectionColor = Color.Blue;
                SelectionCharOffset = 0;
                FontStyle previousStyle = this.Font.Style;
                this.SelectionFont = new Font(this.Font, FontStyle.Bold);
                this.Select(dataBlock.StartPos, dataBlock.DataRegister.Length + 3);
                // Rewriting the text makes the span match what the position check expects. The
                // span is selected again afterwards because assigning SelectedText leaves only a
                // caret after the inserted text.
                this.SelectedText = string.Format("{0}({1})", dataBlock.DataRegister, (char)dataBlock.Type);
                this.Select(dataBlock.StartPos, dataBlock.DataRegister.Length + 3);
                SelectionProtected = true;
                this.Select(dataBlock.StartPos + dataBlock.DataRegister.Length + 3, 0);
                SelectionFont = new Font(Font, previousStyle);
                SelectionColor = previousForeColor;
                SelectionProtected = false;
            }
            catch (Exception)
            {
            }
        }

        private IEmail GetCurrentSelectedEmail()
        {
            return currentSelectedEmail;
        }        

        /// <summary>
        /// When a block is flagged, shows EmailDeviceProperty for it. On OK the old text is
        /// replaced with the edited block's text, and the edited block gets positions starting at
        /// the old StartPos. It then replaces the old block in the email, delete first and add
        /// second. With nothing flagged, only the insertion point's offset and protection are
        /// reset.
        /// </summary>
        public void EditBlockUnderCursor()
        {
            if(IsDataRegisterSelected)
            {
                IEmbededDataBlock dataBlock = this.CurrentSelectedDataBlock;
                if (dataBlock != null)
                {
                    EmailDeviceProperty emailDeviceProperty = new EmailDeviceProperty(dataBlock);
                    IEmail email = GetCurrentSelectedEmail();
                    if (emailDeviceProperty.ShowDialog() == DialogResult.OK)
                    {
                        this.Select(dataBlock.StartPos, dataBlock.DataRegister.Length + 3);
                        string updatedText = emailDeviceProperty.DB.DataRegister + "(" + ((char)emailDeviceProperty.DB.Type).ToString() + ")";
                        this.SelectionProtected = false;
                        this.SelectedText = updatedText;
                        UpdateDataBlockDrawingPositions(emailDeviceProperty.DB, dataBlock.StartPos);
                        email.DeleteEmbededDataBlock(dataBlock.Number);
                        email.AddEmbededDataBlock(emailDeviceProperty.DB);
                        IsDataRegisterSelected = false;
                        HilightAllModifiedDataRegister();
                    }
                    this.Focus();
                }
            }
            else
            {
                SelectionCharOffset = 0;
                this.SelectionProtected = false;
            }
        }

        /// <summary>
        /// EndPos is the start plus the register name length plus three characters for "(", the
        /// type and ")"; for example, "D10" at 5 gives EndPos 11.
        /// </summary>
        public void UpdateDataBlockDrawingPositions(IEmbededDataBlock dataBlock, int startPos)
        {
            dataBlock.StartPos = startPos;            
            dataBlock.EndPos = dataBlock.StartPos + dataBlock.DataRegister.Length + 3;
        }

        /// <summary>
        /// Context-menu commands reuse the keyboard paths: copy, paste and delete post the same
        /// messages to WndProc. Paste is posted only when the clipboard holds text, and delete
        /// first selects one character if nothing is selected. InsertDataRegister does nothing
        /// here.
        /// </summary>
        public void ProcessContextMenuCommand(ContextMenuOptions selectedCommand)
        {
            switch (selectedCommand)
            {
                case ContextMenuOptions.Copy:
                    PostMessage(this.Handle, WM_COPY, 0, 0);
                    break;

                case ContextMenuOptions.Paste:
                    if (Clipboard.ContainsText())
                    {
                        PostMessage(this.Handle, WM_PASTE, 0, 0);
                    }
                    break;

                case ContextMenuOptions.Delete:
                    if (SelectionLength == 0)
                    {
                        this.Select(SelectionStart, 1);
                    }

                    if (SelectionLength > 0)
                    {
                        PostMessage(this.Handle, WM_CLEAR, 0, 0);                        
                    }
                    break;

                case ContextMenuOptions.EditDataRegister:            
                    EditBlockUnderCursor();
                    // Cleared even when the dialog was cancelled or no block was flagged.
                    IsDataRegisterSelected = false;
                    break;

                case ContextMenuOptions.SelectAll:
                    this.SelectAll();
                    break;

                case ContextMenuOptions.InsertDataRegister:
                    break;
            }
        }

        #endregion

        #region Public Properties
        /// <summary>
        /// Set by the position check and cleared after a block is edited or deleted;
        /// EditBlockUnderCursor and DeleteBlockUnderCursor act only while it is true.
        /// </summary>
        public bool IsDataRegisterSelected
        {
            get { return this.isDataRegisterSelected; }
            set
            {
                isDataRegisterSelected = value;
            }
        }

        /// <summary>
        /// Must be set before editing, as the deletion, highlighting and editing paths read its
        /// blocks.
        /// </summary>
        public IEmail CurrentSelectedEmail
        {
            get { return this.currentSelectedEmail; }
            set { this.currentSelectedEmail = value; }
        }

        /// <summary>
        /// Holds the block found by the last successful position check; a failed check leaves the
        /// previous block in place.
        /// </summary>
        public IEmbededDataBlock CurrentSelectedDataBlock
        {
            get
            {
                return this.currentSelectedDataBlock;
            }
            set
            {
                this.currentSelectedDataBlock = value;
            }
        }

        /// <summary>
        /// This variable has been added because 
        /// Hilighted data blocks losing it's place if user do the paste from same rich text box.
        /// </summary>
        public int textSelectionStartBeforePaste = 0;
        /// <summary>
        /// Standard Win32 message identifiers for copy, paste and clear, as posted by PostMessage
        /// and matched in WndProc.
        /// </summary>
        const int WM_COPY = 0x0301;
        const int WM_PASTE = 0x0302;
        const int WM_CLEAR = 0x0303;
        const int WM_CUT = 0x0300;
        bool isDataRegisterSelected;
        /// <summary>
        /// This property becuase same time when text is changing from the string. 
        /// It will confuse the for DR detection, So that time
        /// When all text go to DR hilighting mode this property will be used.
        /// Not making the property as private, So that function can call
        /// life this.SelectionStart = 0
        /// </summary>
        public bool hilightInProgress = false;
        IEmbededDataBlock currentSelectedDataBlock;
        IEmail currentSelectedEmail;
        #endregion
    }
}
