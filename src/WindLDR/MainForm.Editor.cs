using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.DialogManager;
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
        private PropertyGrid propertyGrid;
        private PropertySheetManager.LDRPropertySheetHandler propertySheetHandler;
        private Point editPoint;
        private readonly TextBox operandBox = new TextBox() { Name = "Operand", Dock = DockStyle.Left, Width = 100 };
        private readonly ComboBox instructionList = new ComboBox() { Name = "InstructionList", Dock = DockStyle.Left, Width = 90, DropDownStyle = ComboBoxStyle.DropDownList, Sorted = true, MaxDropDownItems = 24 };

        /// <summary>
        /// Mono's property grid draws a value (not its label) in a box 4 pixels shorter than its row,
        /// which cuts off the letters' tails (a Q reads as O): there its rows are made 2 pixels taller.
        /// The .NET grid has no such fields and is left as it is.
        /// </summary>
        private static PropertyGrid WithRoomForValues(PropertyGrid grid)
        {
            object view = typeof(PropertyGrid).GetField("property_grid_view", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(grid);
            foreach (string name in new[] { "font_height_padding", "row_height" })
            {
                FieldInfo height = view?.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                height?.SetValue(view, (int)height.GetValue(view) + 2);
            }
            return grid;
        }

        /// <summary>
        /// The instruction bar: contacts, coils, the timer and counter (by coil type), the vertical
        /// line, the operands they take, and every instruction of the controller's instruction set
        /// by its mnemonic.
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
            instructionList.SelectedIndexChanged += (s, e) =>
            {
                if (instructionList.SelectedIndex < 0)
                {
                    return;
                }
                foreach (ToolStripButton button in bar.Items)
                {
                    button.Checked = false;
                }
                selectedCoilType = GlobalFunctions.GetCoilTypeFromCursorID(InstructionSet().Find(instruction => instruction.MnemonicSymbol == (string)instructionList.SelectedItem).CursorId);
            };
            Panel panel = new Panel() { Dock = DockStyle.Top, Height = 25 };
            panel.Controls.Add(bar);
            panel.Controls.Add(instructionList);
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
                instructionList.SelectedIndex = -1;
                selectedCoilType = button.Checked ? coilType : 0;
            };
            bar.Items.Add(button);
        }

        /// <summary>
        /// Shows the project's main program in the editor window, and its subroutines and macros
        /// each in an editor window of its own.
        /// </summary>
        private void ShowLadderEditor()
        {
            // Each editor window has a property sheet of its own: under Mono a sheet's drop-down list
            // belongs to the window it first opened in and is hidden away when that window closes.
            editorWindow?.Close();
            propertyGrid = WithRoomForValues(new PropertyGrid() { Name = "PropertySheet", Dock = DockStyle.Right, Width = 280 });
            instructionList.Items.Clear();
            // The list shows no instruction chosen now (clearing it fires no choice), so none stays chosen.
            selectedCoilType = 0;
            instructionList.Items.AddRange(InstructionSet().Select(instruction => (object)instruction.MnemonicSymbol).ToArray());
            screenManager = new ScreenManager(symbolTable, tagProvider);
            ladderEditor = new LadderEditorControl(screenManager, Constant.MainProgramID) { Dock = DockStyle.Fill, BackColor = Color.White };
            screenManager.AddMainScreen(Constant.MainProgramID, null, ladderEditor.LadderClientRectangle, ladder);
            ladderEditor.MouseClick += (s, e) => PlaceInstruction(e.Location);
            ladderEditor.MouseUp += (s, e) => { editPoint = e.Location; ShowPropertySheet(); };
            // In programming a double click on an instruction edits it in its dialog; in simulation
            // the double click turns a device on or off (MainForm.Simulation).
            ladderEditor.MouseDoubleClick += (s, e) => { if (simulationManager == null) EditInstruction(); };
            ladderEditor.ContextMenuStrip = CreateRungContextMenu();
            editorWindow = new Form() { Name = "LadderEditor", Text = ProjectTitle, MdiParent = this, WindowState = FormWindowState.Maximized };
            editorWindow.Controls.Add(ladderEditor);
            editorWindow.Controls.Add(propertyGrid);
            ladderEditor.BringToFront();
            propertyGrid.SelectedObject = null;
            editorWindow.Show();
            ladderEditor.RefreshDiagram();
            ShowSubprogramEditors();
        }

        /// <summary>
        /// The instructions of the open controller type's instruction set.
        /// </summary>
        private static List<ConfigurationManagement.InstructionListInstruction> InstructionSet()
        {
            // A type the program ships no instruction set for has none.
            return ConfigurationManagement.ConfigurationManager.Instance.GetInstructionsList(GlobalFunctions.CurrentPLC)?.Instruction
                ?? new List<ConfigurationManagement.InstructionListInstruction>();
        }

        /// <summary>
        /// Places the instruction chosen in the instruction bar on the clicked cell: one with a
        /// dialog is set up in it first (placed once, on OK), any other one takes the operands typed
        /// beside the bar (a tag name or a device address).
        /// </summary>
        private void PlaceInstruction(Point location)
        {
            if (selectedCoilType == 0)
            {
                return;
            }
            IRungElement element = DataClasses.Rung.NewRungElementFromCoilType(selectedCoilType, Point.Empty, symbolTable);
            try
            {
                SetUpInstruction(element, location, false);
                instructionList.SelectedIndex = -1;
                selectedCoilType = 0;
                return;
            }
            catch (System.NotImplementedException)
            {
                // No dialog: the operands typed beside the bar.
            }
            // Operands one after the other (a timer or counter number, then its preset) after the
            // option slot of an advanced instruction and the constants it starts with (CDISP's 0),
            // which keep the instruction's own first choices (a LABEL keeps its number at operand 0);
            // an element without operands (a vertical line) has none. A number is a constant after
            // another operand or in an advanced instruction.
            List<OperandStruct> operands = new List<OperandStruct>();
            bool advanced = element is DataClasses.Instructions.AdvancedInstructions.AdvancedInstruction;
            int first = advanced && element.GetNoOfOperands() > 1 ? 1 : 0;
            while (first > 0 && first < element.GetNoOfOperands() && element.GetOperand(first).EnumOperandFieldType == EnumOperandFieldType.ConstantType) first++;
            // A new PID takes the first commit's defaults for a new instruction (its input range, as its code gives it back);
            // the other kinds it covers keep their elements' own (their defaults differ: not joined, not seen by use).
            List<OperandStruct> blank = new List<OperandStruct>();
            EnumDataTypes blankType = EnumDataTypes.NOTINITIALIZED;
            operands.AddRange((element.GetCursorType() == CursorTypes.PID && GlobalFunctions.GetBlankPropertiesForInstruction(CursorTypes.PID, ref blank, ref blankType) ? blank : element.GetOperandList()).Take(first));
            foreach (string operand in element.GetNoOfOperands() == 0 ? new string[0] : operandBox.Text.Split(new[] { ' ', ',' }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                string address = symbolTable.GetAllocationNumber(operand);
                if (string.IsNullOrEmpty(address))
                {
                    address = operand.ToUpperInvariant().ConvertStringIntoAllocationNumberFormat();
                }
                if ((advanced || operands.Count > 0) && uint.TryParse(operand, out _))
                {
                    // A preset is drawn by its symbol too, so it is registered as converting mnemonics does.
                    operands.Add(new OperandStruct(EnumOperandFieldType.Variable, false, symbolTable.CheckAndAdd(operand)));
                    continue;
                }
                if (!GlobalFunctions.IsValidAllocationNumber(address) || !TagManager.TagValidator.Instance.OperandRangeCheck(address, EnumDataTypes.NoDataType, 1))
                {
                    MessageBox.Show(this, XMLResourceManager.Default.GetMLString("IDS_INVALID_OPERAND", "The operand is not a device of this controller."));
                    return;
                }
                // The views draw an operand by its symbol, so the device is registered as the dialogs do.
                operands.Add(new OperandStruct(EnumOperandFieldType.Variable, false, symbolTable.CheckAndAdd(address)));
            }
            if (operands.Count == first && element.GetNoOfOperands() > 0)
            {
                MessageBox.Show(this, XMLResourceManager.Default.GetMLString("IDS_INVALID_OPERAND", "The operand is not a device of this controller."));
                return;
            }
            screenManager.AddRungElement(ActiveLadderEditor.DiagramID, location, selectedCoilType, operands, EnumDataTypes.NOTINITIALIZED, false);
            ActiveLadderEditor.RefreshDiagram();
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
                propertySheetHandler.GetSymbolReference = (operands, instructionId, dataType) => SetSelectedOperands(operands, instructionId, dataType);
                propertySheetHandler.GetSymbolRefMacroInstruction = (operands, instructionId, communicationData) => SetSelectedOperands(operands);
                propertySheetHandler.GetSymbolRefConfigurationInstruction = (operands, instructionId, configuration) => SetSelectedOperands(operands);
                propertySheetHandler.DelRefreshPropertySheet = ShowPropertySheet;
                propertySheetHandler.DelUpdateSpecialInstructionRung = (cursorID, settingTab) => cursorID == MenuButtonOptions.EditCoil ? EditInstruction(settingTab)
                    : cursorID == MenuButtonOptions.ScriptManager ? InstructionDialogs().ShowScriptManagerDialog(0) : 0;
            }
            IRungElement element = screenManager.GetSelectedRungElement(Constant.MainProgramID);
            propertyGrid.SelectedObject = element == null ? null
                : propertySheetHandler.GetPropertiesOfSelectedInstruction(element, tagProvider, symbolTable, ladder, ladder);
        }

        /// <summary>
        /// Puts the operands and the data type a property sheet hands back (one a rung element
        /// operand) into the selected instruction; another instruction chosen in the sheet replaces
        /// it at its cell, as an instruction dialog's result does. The sheet then shows the changed
        /// instruction.
        /// </summary>
        private void SetSelectedOperands(List<OperandStruct> operands, int instructionId = 0, EnumDataTypes dataType = EnumDataTypes.NOTINITIALIZED)
        {
            IRungElement element = screenManager.GetSelectedRungElement(Constant.MainProgramID);
            if (element != null && instructionId != 0 && instructionId != element.GetCursorType())
            {
                screenManager.AddRungElement(Constant.MainProgramID, InstructionStart(element), GlobalFunctions.GetCoilTypeFromCursorID(instructionId), operands,
                    element is DataClasses.Instructions.AdvancedInstructions.AdvancedInstruction ? dataType : EnumDataTypes.NOTINITIALIZED, true);
            }
            else
            {
                for (int i = 0; element != null && i < operands.Count && i < element.GetNoOfOperands(); i++)
                {
                    element.SetOperand(i, operands[i]);
                }
                // The Data Type row's choice (W, I, D, L, F or bit); other values the sheets hand say "none chosen".
                if (element is DataClasses.Instructions.AdvancedInstructions.AdvancedInstruction advanced && DataTypeHelperFunctions.SelectDataType(dataType) != string.Empty)
                {
                    advanced.SetDataType(dataType);
                }
                // The rung is converted again, as an instruction put back by its dialog marks it.
                foreach (IRung rung in ladder.AllRungs.Where(rung => rung.RungElementList.Contains(element)))
                {
                    rung.IsModified = true;
                }
                screenManager.SetModifiedFlag(Constant.MainProgramID, true);
            }
            ladderEditor.RefreshDiagram();
            BeginInvoke((System.Action)ShowPropertySheet);
        }

        /// <summary>
        /// The point of the first cell of the instruction, whichever of its cells was clicked.
        /// </summary>
        private Point InstructionStart(IRungElement element)
        {
            float cellWidth = Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth + Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth;
            float left = ladderEditor.LadderClientRectangle.Left - Globals.WindLDROptions.WindLDROptionsData.LadderPreferences.GetReferenceArea().X;
            return new Point(editPoint.X - (int)((System.Math.Floor((editPoint.X + left) / cellWidth) - element.GetStartPosition(0).X) * cellWidth), editPoint.Y);
        }

        /// <summary>
        /// The edit coil command: the selected instruction opens in its dialog with its operands and
        /// settings on the tab asked for; an instruction without a dialog is edited in the property sheet.
        /// </summary>
        private int EditInstruction(params int[] settingTab)
        {
            IRungElement element = screenManager.GetSelectedRungElement(Constant.MainProgramID);
            if (element == null)
            {
                return 0;
            }
            // The instruction is put back from its first cell, whichever of its cells was clicked.
            editPoint = InstructionStart(element);
            try
            {
                return SetUpInstruction(element, editPoint, true, settingTab) ? 1 : 0;
            }
            catch (System.NotImplementedException)
            {
                return 0;
            }
        }

        /// <summary>
        /// Opens the instruction in its dialog (through dialogManager) with its operands and settings
        /// on the tab asked for; on OK the instruction the dialog hands back is put at the point
        /// (replacing the one there when edited). True when it was put; an instruction whose dialog
        /// is not in this build throws NotImplementedException.
        /// </summary>
        private bool SetUpInstruction(IRungElement element, Point point, bool isEditCoil, params int[] settingTab)
        {
            int command = element.GetCursorType();
            List<OperandStruct> operands = element.GetOperandList();
            List<OperandStruct> edited = operands;
            IDialogManager dialogs = InstructionDialogs();
            // The instruction's settings travel with it as a configuration, as communication
            // data (ANST and PIDST before they hold any, DLOG with its options where the type has them), or as the data type of its operands.
            if (element.RungElementConfiguration != null)
            {
                global::CommonInterfaces.IRungElementConfiguration configuration = element.RungElementConfiguration.DeepClone();
                dialogs.ShowInstructionDialog(ref command, -1, ref edited, tagProvider, ref configuration, settingTab.Length > 0 ? settingTab[0] : 0, ladder);
                if (edited != operands)
                {
                    screenManager.AddRungElement(Constant.MainProgramID, point, GlobalFunctions.GetCoilTypeFromCursorID(command), edited, configuration, isEditCoil);
                }
            }
            // (An uploaded CMACRO keeps its SOTU's number there; its dialog takes its operands alone.)
            else if ((element.GetCommunicationDataItemsInContainer() > 0 && command != CursorTypes.CMACRO) || command == CursorTypes.ANST || command == CursorTypes.PIDST || command == CursorTypes.DLOG && GlobalFunctions.IsEnableDLOG2nd(GlobalFunctions.PLCType))
            {
                EnumDataTypes dataType = EnumDataTypes.NOTINITIALIZED;
                string[] communicationData = (string[])element.GetCommunicationData().Clone();
                dialogs.ShowInstructionDialog(ref command, -1, ref edited, tagProvider, ref dataType, ref communicationData, ladder, settingTab);
                if (edited != operands)
                {
                    screenManager.AddRungElement(Constant.MainProgramID, point, GlobalFunctions.GetCoilTypeFromCursorID(command), edited, communicationData, isEditCoil);
                }
            }
            else
            {
                EnumDataTypes dataType = element is DataClasses.Instructions.AdvancedInstructions.AdvancedInstruction advanced ? advanced.GetDataType() : EnumDataTypes.NOTINITIALIZED;
                dialogs.ShowInstructionDialog(ref command, -1, ref edited, tagProvider, ref dataType, ladder, ladder, settingTab);
                if (edited != operands)
                {
                    // Only an advanced instruction takes a data type (a RAMP's dialog gives NoDataType); the
                    // communication macro's dialog gives NotApplicable, and the macro keeps its own (none).
                    screenManager.AddRungElement(Constant.MainProgramID, point, GlobalFunctions.GetCoilTypeFromCursorID(command), edited,
                        element is DataClasses.Instructions.AdvancedInstructions.AdvancedInstruction && dataType != EnumDataTypes.NotApplicable ? dataType : EnumDataTypes.NOTINITIALIZED, isEditCoil);
                }
            }
            ladderEditor.RefreshDiagram();
            return edited != operands;
        }

        /// <summary>
        /// The dialog manager of the instruction dialogs; a SCRPT instruction's script is chosen in
        /// the Script Manager.
        /// </summary>
        private IDialogManager InstructionDialogs()
        {
            return new DialogManager.dialogManager() { DelegateShowScriptManagerDialog = ShowScriptManager };
        }

        /// <summary>
        /// The Script Manager on the project's scripts, the given one selected: the number of the
        /// script chosen on OK, otherwise 0.
        /// </summary>
        private int ShowScriptManager(int scriptId)
        {
            // Its Used column counts the SCRPT instructions of the programs that run each script (S1).
            List<IRungElement> instructions = ladder.AllPrograms.SelectMany(program => program.AllRungs).SelectMany(rung => rung.RungElementList)
                .Where(element => element is DataClasses.Instructions.AdvancedInstructions.ScriptInstruction).ToList();
            foreach (ScriptManager.Interfaces.IScript script in ladder.ScriptTable.GetScriptList.Values)
            {
                script.NoOfTimesUsed = instructions.Count(element => element.GetOperand(1).AllocationNumber == script.ScriptId.ToString());
            }
            using (ScriptManager.Dialogs.ScriptManagerDialog dialog = new ScriptManager.Dialogs.ScriptManagerDialog(ladder.ScriptTable, scriptId))
            {
                return dialog.ShowDialog(this) == DialogResult.OK ? dialog.SelectedScriptId : 0;
            }
        }
    }
}
