/*
 * Fills a read-only three-column grid (item, project value, PLC value) from a comparison result,
 * choosing which sections to add from the index passed in. Section results are trees that AddRow
 * walks depth first, indenting names by four spaces per level. The user program is shown either as
 * such a tree for a function block program or as paired mnemonic lines. AddLine is the single
 * place that adds a grid row and colors it red when the two sides differ.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// The details of one part of a program verification: each item with the value in the project
    /// and the value read from the controller, items that differ in red. The index chooses the part:
    /// function area settings 1, user program 2, expansion modules 3, HMI module 4, all of them 0.
    /// </summary>
    public class ComparisonResultDisplay : Form
    {
        private const int IndexAll = 0;
        private const int IndexFAS = 1;
        private const int IndexProgram = 2;
        private const int IndexExpansionModule = 3;
        private const int IndexHMIModule = 4;

        private readonly ICompareResult compareResult;
        private readonly XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        private DataGridView grdResult;
        private Button btnClose;

        /// <summary>
        /// Initializes a new instance of the <see cref="ComparisonResultDisplay"/> class.
        /// </summary>
        /// <param name="compareResult">The result of the comparison.</param>
        /// <param name="index">The part of the result shown.</param>
        public ComparisonResultDisplay(ICompareResult compareResult, int index)
        {
            this.compareResult = compareResult;
            InitializeComponent();
            // Each test stands alone, so index 0 adds all four sections in order, and a value
            // outside 0 to 4 adds nothing.
            if (index == IndexAll || index == IndexFAS)
            {
                AddRow(compareResult.CompareFASResult, 0);
            }
            if (index == IndexAll || index == IndexProgram)
            {
                AddProgramRows();
            }
            if (index == IndexAll || index == IndexExpansionModule)
            {
                AddRow(compareResult.CompareExpansionModuleSettingResult, 0);
            }
            if (index == IndexAll || index == IndexHMIModule)
            {
                AddRow(compareResult.CompareHMIModuleSettingResult, 0);
            }
        }

        /// <summary>
        /// Adds a result row and its child rows beneath it, indented by their depth.
        /// </summary>
        private void AddRow(ICompareResultRow row, int depth)
        {
            if (row == null)
            {
                return;
            }
            // A row with no name and no values adds no grid line, but its children are still
            // walked.
            if (!string.IsNullOrEmpty(row.Name) || !string.IsNullOrEmpty(row.LadderValue) || !string.IsNullOrEmpty(row.PLCValue))
            {
                // Depth 2 gives eight leading spaces. A parent shows as equal unless
                // IsChildHasDifferentValues reports a differing child; a row without children uses
                // its own IsEqual.
                AddLine(new string(' ', depth * 4) + row.Name, row.LadderValue, row.PLCValue, row.HasChildRows ? !row.IsChildHasDifferentValues() : row.IsEqual);
            }
            if (row.ChildRows != null)
            {
                foreach (ICompareResultRow child in row.ChildRows)
                {
                    AddRow(child, depth + 1);
                }
            }
        }

        /// <summary>
        /// The user program: the circuit comparison of a function block program, else the
        /// mnemonics of the project and of the controller, line by line.
        /// </summary>
        private void AddProgramRows()
        {
            if (GlobalFunctions.IsFBDProgram())
            {
                AddRow(compareResult.CompareCircuitDiagram, 0);
                return;
            }
            // Without both programs, no mnemonic lines are added.
            if (compareResult.UserProgram == null || compareResult.PLCProgram == null)
            {
                return;
            }
            List<string> user = GetMnemonicLines(compareResult.UserMnemonicList);
            List<string> plc = GetMnemonicLines(compareResult.PLCMnemonicList);
            for (int i = 0; i < Math.Max(user.Count, plc.Count); i++)
            {
                string userLine = i < user.Count ? user[i] : string.Empty;
                string plcLine = i < plc.Count ? plc[i] : string.Empty;
                // The item column shows the 1-based line number, and equality is an exact string
                // comparison.
                AddLine((i + 1).ToString(), userLine, plcLine, userLine == plcLine);
            }
        }

        private static List<string> GetMnemonicLines(IMnemonicList mnemonicList)
        {
            List<string> lines = new List<string>();
            if (mnemonicList == null)
            {
                return lines;
            }
            for (int i = 0; i < mnemonicList.GetMnemonicCount(); i++)
            {
                IMnemonic mnemonic = mnemonicList.GetMnemonic(i);
                // Trim drops the trailing space left by an empty operand, so a command with no
                // operand compares equal on both sides.
                lines.Add((mnemonic.MnemonicCommand + " " + mnemonic.Operand).Trim());
            }
            return lines;
        }

        private void AddLine(string name, string ladderValue, string plcValue, bool isEqual)
        {
            // Rows.Add returns the new row's index, used to color just that row.
            int index = this.grdResult.Rows.Add(name, ladderValue, plcValue);
            if (!isEqual)
            {
                this.grdResult.Rows[index].DefaultCellStyle.ForeColor = Color.Red;
            }
        }

        private void InitializeComponent()
        {
            this.grdResult = new DataGridView();
            this.btnClose = new Button();
            this.grdResult.Name = "grdResult";
            this.grdResult.AllowUserToAddRows = this.grdResult.AllowUserToDeleteRows = false;
            this.grdResult.ReadOnly = true;
            this.grdResult.RowHeadersVisible = false;
            this.grdResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grdResult.Location = new Point(8, 8);
            this.grdResult.Size = new Size(584, 344);
            this.grdResult.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.grdResult.Columns.Add("Item", xmlResourceManager.GetMLString("IDS_ITEM", "Item"));
            this.grdResult.Columns.Add("Project", xmlResourceManager.GetMLString("IDS_PROJECT", "Project"));
            this.grdResult.Columns.Add("PLC", xmlResourceManager.GetMLString("IDS_PLC", "PLC"));
            this.btnClose.Name = "btnClose";
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.Location = new Point(512, 360);
            this.btnClose.Size = new Size(80, 24);
            this.btnClose.Text = xmlResourceManager.GetMLString("CLOSE_0", "Close");
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.grdResult);
            this.Controls.Add(this.btnClose);
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(600, 392);
            this.MinimizeBox = this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "ComparisonResultDisplay";
            this.Text = xmlResourceManager.GetMLString("IDS_COMPARISON_RESULT", "Comparison Result");
        }
    }
}
