using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.RungManagement;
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
        private readonly PropertyGrid propertyGrid = new PropertyGrid() { Name = "PropertySheet", Dock = DockStyle.Right, Width = 280 };
        private PropertySheetManager.LDRPropertySheetHandler propertySheetHandler;
        private readonly TextBox operandBox = new TextBox() { Name = "Operand", Dock = DockStyle.Left, Width = 100 };

        /// <summary>
        /// The instruction bar: contacts, coils, the timer and counter (by coil type), the vertical
        /// line, and the operands they take.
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
            AddInstructionButton(bar, "TIM", GlobalFunctions.GetCoilTypeFromCursorID(CursorTypes.TIM));
            AddInstructionButton(bar, "CNT", GlobalFunctions.GetCoilTypeFromCursorID(CursorTypes.CNT));
            AddInstructionButton(bar, "|", EnumCoilTypes.DIFF_VERTICALLINE);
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
            ladderEditor.MouseUp += (s, e) => ShowPropertySheet();
            editorWindow = new Form() { Name = "LadderEditor", Text = ProjectTitle, MdiParent = this, WindowState = FormWindowState.Maximized };
            editorWindow.Controls.Add(ladderEditor);
            editorWindow.Controls.Add(propertyGrid);
            ladderEditor.BringToFront();
            propertyGrid.SelectedObject = null;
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
            // Operands one after the other (a timer or counter number, then its preset); a vertical line has none.
            List<OperandStruct> operands = new List<OperandStruct>();
            foreach (string operand in selectedCoilType == EnumCoilTypes.DIFF_VERTICALLINE ? new string[0] : operandBox.Text.Split(new[] { ' ', ',' }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                string address = symbolTable.GetAllocationNumber(operand);
                if (string.IsNullOrEmpty(address))
                {
                    address = operand.ToUpperInvariant().ConvertStringIntoAllocationNumberFormat();
                }
                if (operands.Count > 0 && uint.TryParse(operand, out _))
                {
                    operands.Add(new OperandStruct(EnumOperandFieldType.ConstantType, false, operand));
                    continue;
                }
                if (!GlobalFunctions.IsValidAllocationNumber(address))
                {
                    MessageBox.Show(this, XMLResourceManager.Default.GetMLString("IDS_INVALID_OPERAND", "The operand is not a device of this controller."));
                    return;
                }
                // The views draw an operand by its symbol, so the device is registered as the dialogs do.
                operands.Add(new OperandStruct(EnumOperandFieldType.Variable, false, symbolTable.CheckAndAdd(address)));
            }
            if (operands.Count == 0 && selectedCoilType != EnumCoilTypes.DIFF_VERTICALLINE)
            {
                MessageBox.Show(this, XMLResourceManager.Default.GetMLString("IDS_INVALID_OPERAND", "The operand is not a device of this controller."));
                return;
            }
            screenManager.AddRungElement(Constant.MainProgramID, location, selectedCoilType, operands, EnumDataTypes.NOTINITIALIZED, false);
            ladderEditor.RefreshDiagram();
        }

        /// <summary>
        /// Shows the properties of the selected instruction in the property sheet beside the
        /// editor; an edit there is put into the instruction.
        /// </summary>
        private void ShowPropertySheet()
        {
            if (propertySheetHandler == null)
            {
                propertySheetHandler = new PropertySheetManager.LDRPropertySheetHandler();
                propertySheetHandler.AfterPropertyUpdationCompleted += (s, e) => ladderEditor.RefreshDiagram();
                propertySheetHandler.UpdateRungElementForPropertySheet += (s, e) => ladderEditor.RefreshDiagram();
                propertySheetHandler.GetSymbolReference = (operands, instructionId, dataType) => SetSelectedOperands(operands);
                propertySheetHandler.GetSymbolRefMacroInstruction = (operands, instructionId, communicationData) => SetSelectedOperands(operands);
                propertySheetHandler.GetSymbolRefConfigurationInstruction = (operands, instructionId, configuration) => SetSelectedOperands(operands);
                propertySheetHandler.DelRefreshPropertySheet = ShowPropertySheet;
                propertySheetHandler.DelUpdateSpecialInstructionRung = (cursorID, settingTab) => 0;
            }
            IRungElement element = screenManager.GetSelectedRungElement(Constant.MainProgramID);
            propertyGrid.SelectedObject = element == null ? null
                : propertySheetHandler.GetPropertiesOfSelectedInstruction(element, tagProvider, symbolTable, ladder, ladder);
        }

        /// <summary>
        /// Puts the operands a property sheet hands back (one a rung element operand) into the
        /// selected instruction.
        /// </summary>
        private void SetSelectedOperands(List<OperandStruct> operands)
        {
            IRungElement element = screenManager.GetSelectedRungElement(Constant.MainProgramID);
            for (int i = 0; element != null && i < operands.Count && i < element.GetNoOfOperands(); i++)
            {
                element.SetOperand(i, operands[i]);
            }
            ladderEditor.RefreshDiagram();
        }
    }
}
