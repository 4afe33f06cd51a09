using System;
using WindLDR.ScriptManager.Enums;

namespace WindLDR.ScriptManager.Dialogs
{
    /// <summary>
    /// What the find/replace dialog asks the script editor to do, with the texts and options
    /// typed in it.
    /// </summary>
    public class ReplaceTextEventArg : EventArgs
    {
        public ReplaceTextEventArg(ReplaceType textReplaceType, string searchTextBox, string replaceTextBox, bool isMatchCase, bool isWholeMatchCase)
        {
            TextReplaceType = textReplaceType;
            SearchTextBox = searchTextBox;
            ReplaceTextBox = replaceTextBox;
            IsMatchCase = isMatchCase;
            IsWholeMatchCase = isWholeMatchCase;
        }

        public ReplaceType TextReplaceType { get; private set; }

        public string SearchTextBox { get; private set; }

        public string ReplaceTextBox { get; private set; }

        public bool IsMatchCase { get; private set; }

        public bool IsWholeMatchCase { get; private set; }
    }
}
