/*
 * Lets the user pick a program, choose between jumping to a rung or to a ladder line, and enter
 * the target number. The number box's limits and start value come from the selected program's
 * entry in the tabs dictionary. SetRange applies them at construction and again whenever the
 * program or the rung/line choice changes. After the dialog closes, the caller reads ProgramName,
 * JumpLadderLine and Number.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Rung/Line Jump: the program, whether a rung or a ladder line is jumped to, and its number
    /// within the program's range.
    /// </summary>
    public class RungLineJumpDialog : PlainDialog
    {
        private readonly Dictionary<string, ITabInformation> tabs;
        private readonly ComboBox program = new ComboBox { Name = "program", Width = 160, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly RadioButton line = new RadioButton { Name = "line", AutoSize = true, Text = Resource("IDS_LINE", "Line") };
        private readonly NumericUpDown number = new NumericUpDown { Name = "number", Width = 80 };

        /// <summary>
        /// jumpLadderLine sets which radio button starts checked, and activeTabName sets the
        /// program that starts selected.
        /// </summary>
        public RungLineJumpDialog(Dictionary<string, ITabInformation> tabs, bool jumpLadderLine, string activeTabName)
            : base("RungLineJumpDialog", "IDS_RUNG_LINE_JUMP", "Rung/Line Jump")
        {
            this.tabs = tabs;
            RadioButton rung = new RadioButton { Name = "rung", AutoSize = true, Checked = !jumpLadderLine, Text = Resource("IDS_RUNG", "Rung") };
            line.Checked = jumpLadderLine;
            program.Items.AddRange(tabs.Keys.ToArray());
            // A null name is replaced by an empty string because Dictionary.ContainsKey throws on
            // a null key. When the dictionary is empty, FirstOrDefault gives null, so no program
            // is selected and SetRange returns early.
            program.SelectedItem = tabs.ContainsKey(activeTabName ?? string.Empty) ? activeTabName : tabs.Keys.FirstOrDefault();
            program.SelectedIndexChanged += (s, e) => SetRange();
            // Only the line button is hooked, because checking rung unchecks line, which raises
            // this same event.
            line.CheckedChanged += (s, e) => SetRange();
            SetRange();
            AddRow(Caption("IDS_PROGRAM", "Program:"), program);
            AddRow(rung, line, number);
            AddOkCancel();
        }

        public bool JumpLadderLine
        {
            get { return line.Checked; }
        }

        public string ProgramName
        {
            // Null when no program is selected, as when the dictionary is empty.
            get { return (string)program.SelectedItem; }
        }

        public int Number
        {
            // The NumericUpDown's decimal value is cast to int.
            get { return (int)number.Value; }
        }

        /// <summary>
        /// The number runs over the program's rungs or ladder lines and starts at the current one.
        /// </summary>
        private void SetRange()
        {
            ITabInformation tab;
            if (program.SelectedItem == null || !tabs.TryGetValue((string)program.SelectedItem, out tab))
            {
                return;
            }
            // Minimum is set before Maximum so that the value assignment below sees both new
            // limits.
            number.Minimum = line.Checked ? tab.StartLineNo : tab.StartRungNo;
            number.Maximum = line.Checked ? tab.EndLineNo : tab.EndRungNo;
            // The current number is clamped into range because NumericUpDown throws if Value is
            // set outside Minimum..Maximum. For example, a current rung of 0 in a range of 1..20
            // becomes 1.
            number.Value = System.Math.Max(number.Minimum, System.Math.Min(number.Maximum, line.Checked ? tab.CurrentLineNo : tab.CurrentRungNo));
        }
    }
}
