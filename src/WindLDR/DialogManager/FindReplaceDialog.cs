using System;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Find (a device by its address, tag name or comment), Find Instruction (by its name) and
    /// Replace (a device with another): Find Next asks the opener to find the text from the
    /// element last found on, in the direction chosen; Replace puts the new device into the
    /// operand found, Replace All into every one from the top.
    /// </summary>
    public class FindReplaceDialog : PlainDialog
    {
        private readonly ComboBox findText = new ComboBox { Name = "findText", Width = 160 };
        private readonly TextBox replaceText = new TextBox { Name = "replaceText", Width = 160 };
        private readonly CheckBox tagName = new CheckBox { Name = "tagName", AutoSize = true, Text = Resource("IDS_SEARCH_TAGNAME", "Tag Name") };
        private readonly CheckBox allocationNumber = new CheckBox { Name = "allocationNumber", AutoSize = true, Text = Resource("IDS_SEARCH_ALLOCATION", "Device Address") };
        private readonly CheckBox comment = new CheckBox { Name = "comment", AutoSize = true, Text = Resource("IDS_SEARCH_COMMENT", "Comment") };
        private readonly RadioButton down = new RadioButton { Name = "down", AutoSize = true, Checked = true, Text = Resource("IDS_SEARCH_DOWN", "Down") };
        private readonly Func<Search, string, bool> findNext;
        private readonly Func<string, bool> replace;
        private readonly bool withOptions;

        /// <param name="search">the search settings the options start from</param>
        /// <param name="history">texts searched for before</param>
        /// <param name="withOptions">a device is searched for (by address, tag name or comment), not an instruction</param>
        /// <param name="findNext">finds the text with the settings; false when there is none further</param>
        /// <param name="replace">puts the device into the operand found last; null for a find dialog</param>
        public FindReplaceDialog(string name, string key, string title, Search search, string[] history, bool withOptions, Func<Search, string, bool> findNext, Func<string, bool> replace)
            : base(name, key, title)
        {
            this.findNext = findNext;
            this.replace = replace;
            this.withOptions = withOptions;
            findText.Items.AddRange(history ?? new string[0]);
            findText.Text = history != null && history.Length > 0 ? history[0] : string.Empty;
            AddRow(Caption("IDS_FIND_WHAT", "Find what:"), findText);
            if (replace != null)
            {
                AddRow(Caption("IDS_REPLACE_WITH", "Replace with:"), replaceText);
            }
            if (withOptions)
            {
                tagName.Checked = (search & Search.TagName) != 0;
                allocationNumber.Checked = (search & Search.AllocationNumber) != 0 || (search & (Search.TagName | Search.Comment)) == 0;
                comment.Checked = (search & Search.Comment) != 0;
                AddRow(allocationNumber, tagName, comment);
            }
            if (replace == null)
            {
                AddRow(new RadioButton { Name = "up", AutoSize = true, Checked = (search & Search.Backward) != 0, Text = Resource("IDS_SEARCH_UP", "Up") }, down);
                down.Checked = (search & Search.Backward) == 0;
                AddRow(Command("btnFindNext", "IDS_FIND_NEXT", "Find Next", (s, e) => FindNext(Settings())), Command("btnClose", "CLOSE_0", "Close", (s, e) => Close()));
                return;
            }
            AddRow(Command("btnFindNext", "IDS_FIND_NEXT", "Find Next", (s, e) => FindNext(Settings())), Command("btnReplace", "IDS_REPLACE", "Replace", (s, e) => Replace()),
                Command("btnReplaceAll", "IDS_REPLACE_ALL", "Replace All", (s, e) => ReplaceAll()), Command("btnClose", "CLOSE_0", "Close", (s, e) => Close()));
        }

        /// <summary>
        /// The search settings chosen: what the text is compared with and the direction.
        /// </summary>
        private Search Settings()
        {
            Search search = down.Checked ? Search.FIND_DOWN : Search.Backward;
            if (withOptions)
            {
                search |= (tagName.Checked ? Search.TagName : 0) | (allocationNumber.Checked ? Search.AllocationNumber : 0) | (comment.Checked ? Search.Comment : 0);
            }
            return search;
        }

        /// <summary>
        /// The text searched for; a device address typed short ("i0") in its standard form.
        /// </summary>
        private string TextToFind
        {
            get { return withOptions ? Device(findText.Text) : findText.Text.Trim(); }
        }

        private static string Device(string text)
        {
            string address = text.Trim().ConvertStringIntoAllocationNumberFormat();
            return GlobalFunctions.IsValidAllocationNumber(address) ? address : text.Trim();
        }

        private bool FindNext(Search search)
        {
            if (findText.Text.Trim().Length == 0)
            {
                return false;
            }
            if (!findText.Items.Contains(findText.Text))
            {
                findText.Items.Insert(0, findText.Text);
            }
            if (findNext(search, TextToFind))
            {
                return true;
            }
            MessageBox.Show(this, string.Format(Resource("IDS_SEARCH_NOT_FOUND", "\"{0}\" was not found."), findText.Text), Text);
            return false;
        }

        /// <summary>
        /// Replaces the operand found last (nothing before a first find), then finds the next one.
        /// </summary>
        private void Replace()
        {
            replace(Device(replaceText.Text));
            FindNext(Settings());
        }

        private void ReplaceAll()
        {
            int count = 0;
            for (Search search = Settings() | Search.FIND_FIRST; findNext(search, TextToFind) && replace(Device(replaceText.Text)); search = Settings())
            {
                count++;
            }
            MessageBox.Show(this, string.Format(Resource("IDS_REPLACED_COUNT", "{0} replaced."), count), Text);
        }
    }
}
