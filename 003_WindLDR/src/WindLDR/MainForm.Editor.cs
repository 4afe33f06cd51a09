using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.ScreenEntityManager;

namespace WindLDR
{
    /// <summary>
    /// The ladder editor of the main window: the main program in an editor window, and the
    /// instruction bar whose instruction is placed, with the operand typed beside it, on the cell
    /// clicked.
    /// </summary>
    public partial class MainForm
    {
        private ScreenManager screenManager;
        private LadderEditorControl ladderEditor;
        private Form editorWindow;
        private int selectedCoilType;
        private readonly TextBox operandBox = new TextBox() { Name = "Operand", Dock = DockStyle.Left, Width = 100 };

        /// <summary>
        /// The instruction bar: contacts and coils (by coil type) and the operand they take.
        /// </summary>
        private Control CreateInstructionBar()
        {
            ToolStrip bar = new ToolStrip() { Name = "InstructionBar" };
            AddInstructionButton(bar, "LOD", CoilType.NORMALLY_OPEN_COIL);
            AddInstructionButton(bar, "LODN", CoilType.NORMALLY_CLOSED_COIL);
            AddInstructionButton(bar, "OUT", EnumCoilTypes.DIFF_PLAINCOIL);
            AddInstructionButton(bar, "OUTN", EnumCoilTypes.DIFF_NEGATIVECOIL);
            AddInstructionButton(bar, "SET", EnumCoilTypes.DIFF_SETCOIL);
            AddInstructionButton(bar, "RST", EnumCoilTypes.DIFF_RESETCOIL);
            bar.Dock = DockStyle.Fill;
            Panel panel = new Panel() { Dock = DockStyle.Top, Height = 25 };
            panel.Controls.Add(bar);
            panel.Controls.Add(operandBox);
            panel.Controls.Add(new Label() { Text = XMLResourceManager.Default.GetMLString("IDS_OPERAND", "Operand"), Dock = DockStyle.Left, Width = 60, TextAlign = ContentAlignment.MiddleRight });
            return panel;
        }

        private void AddInstructionButton(ToolStrip bar, string name, int coilType)
        {
            ToolStripButton button = new ToolStripButton(name) { Name = name, Tag = coilType, CheckOnClick = true };
            button.Click += (s, e) =>
            {
                foreach (ToolStripItem item in bar.Items)
                {
                    if (item is ToolStripButton other && other != button)
                    {
                        other.Checked = false;
                    }
                }
                selectedCoilType = button.Checked ? coilType : 0;
            };
            bar.Items.Add(button);
        }

        /// <summary>
        /// Shows the project's main program in the editor window.
        /// </summary>
        private void ShowLadderEditor()
        {
            editorWindow?.Close();
            screenManager = new ScreenManager(symbolTable, tagProvider);
            ladderEditor = new LadderEditorControl(screenManager, Constant.MainProgramID) { Dock = DockStyle.Fill, BackColor = Color.White };
            screenManager.AddMainScreen(Constant.MainProgramID, null, ladderEditor.LadderClientRectangle, ladder);
            ladderEditor.MouseClick += (s, e) => PlaceInstruction(e.Location);
            editorWindow = new Form() { Name = "LadderEditor", Text = ProjectTitle, MdiParent = this, WindowState = FormWindowState.Maximized };
            editorWindow.Controls.Add(ladderEditor);
            editorWindow.Show();
            ladderEditor.RefreshDiagram();
        }

        /// <summary>
        /// Places the instruction chosen in the instruction bar on the clicked cell with the
        /// operand typed beside the bar (a tag name or a device address).
        /// </summary>
        private void PlaceInstruction(Point location)
        {
            if (selectedCoilType == 0)
            {
                return;
            }
            string operand = operandBox.Text.Trim();
            string address = symbolTable.GetAllocationNumber(operand);
            if (string.IsNullOrEmpty(address))
            {
                address = operand.ToUpperInvariant().ConvertStringIntoAllocationNumberFormat();
            }
            if (!GlobalFunctions.IsValidAllocationNumber(address))
            {
                MessageBox.Show(this, XMLResourceManager.Default.GetMLString("IDS_INVALID_OPERAND", "The operand is not a device of this controller."));
                return;
            }
            List<OperandStruct> operands = new List<OperandStruct>() { new OperandStruct(EnumOperandFieldType.Variable, false, address) };
            screenManager.AddRungElement(Constant.MainProgramID, location, selectedCoilType, operands, EnumDataTypes.NOTINITIALIZED, false);
            ladderEditor.RefreshDiagram();
        }
    }
}
