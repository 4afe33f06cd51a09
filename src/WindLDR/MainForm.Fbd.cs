using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FBCommonInterfaces;
using FBDCompilationDeCompilation.CodeFile;
using FBDDataClasses;
using FBDDataClasses.UndoRedo.UndoRedoCommand;
using FBDPropertySheetManager;
using FBDScreenManager;
using FBDSerialization;
using FBDValidation;
using Globals.FBD;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses;
using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Serialization;
using WindLDR.TagManager;

namespace WindLDR
{
    /// <summary>
    /// The function block diagram program of the main window: a new FBD program of an FT1A
    /// controller in the FBD editor window, saved into the project file and converted into the
    /// controller's code file.
    /// </summary>
    public partial class MainForm
    {
        /// <summary>
        /// The FBD section (blocks, wires, text objects) is kept beside the ladder file in the
        /// project's working folder under this extension.
        /// </summary>
        private const string FbdFileExtension = ".fbd";

        private FunctionalBlockDiagram fbdEditor;
        private FBDPropertySheetHandler fbdPropertySheetHandler;
        private bool fbdSheetFilling;

        /// <summary>
        /// A new project whose program is a function block diagram of an FT1A controller, shown
        /// in the FBD editor.
        /// </summary>
        private void NewFbdProgram()
        {
            SetFbdProgramType();
            NewProject();
            ShowFbdEditor(null);
        }

        /// <summary>
        /// Opens a project whose program is a function block diagram (a project of another
        /// program type is left to the ladder editor): its tags, function area settings and
        /// scripts, then the blocks, wires and text objects of its FBD section.
        /// </summary>
        /// <returns>whether the project was an FBD project</returns>
        private bool OpenFbdProject(string filePath)
        {
            LadderSerialiser serialiser = new LadderSerialiser();
            string workingDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(workingDirectory);
            if (serialiser.GetProgramTypeFromLadderFile(filePath, workingDirectory) != FT1AProgramType.FunctionBlockDiagram)
            {
                return false;
            }
            SetFbdProgramType();
            StartProject(new Ladder(), new SymbolTable(-1));
            string projectName = Path.GetFileNameWithoutExtension(filePath);
            CircuitDiagram circuit = new CircuitDiagram(symbolTable);
            circuit.SetPlc(GlobalFunctions.PLCType);
            serialiser.ReadFT1AFASAndScriptWithoutFBD(filePath, GlobalFunctions.ApplicationInvoker, GlobalFunctions.ProjectTemporaryFolderPath, symbolTable, circuit);
            new SymbolSerializerMain(SymbolFileType.TagFile).Read(GlobalFunctions.ProjectTemporaryFolderPath + projectName + ".tag", symbolTable);
            int fileVersion = 0;
            using (FileStream ladderFile = File.OpenRead(GlobalFunctions.ProjectTemporaryFolderPath + projectName + ".ldr"))
            {
                new LadderHeaderSerializer().ReadHeaderFromLDRFile(ladderFile, ref fileVersion);
            }
            using (FileStream file = File.OpenRead(GlobalFunctions.ProjectTemporaryFolderPath + projectName + FbdFileExtension))
            {
                circuit.FBPElements = FBPSerialization.Instance.ReadFunctionalBlockDiagram(file, symbolTable, fileVersion);
                circuit.TextObjectElements = FBPSerialization.Instance.ReadTextObject(file, fileVersion);
            }
            circuit.UpdateResourceAllocationInformations();
            circuit.FileName = filePath;
            ShowFbdEditor(circuit);
            fbdEditor.ScreenManager.SetModifiedFlagForAllPrograms(false);
            Text = fbdEditor.Text = projectName;
            return true;
        }

        /// <summary>
        /// The program type and controller of an FBD program, and the device addresses its blocks
        /// may take.
        /// </summary>
        private static void SetFbdProgramType()
        {
            // The program type comes first: the PLC type setter picks its files by it.
            GlobalFunctions.ProgramType = FT1AProgramType.FunctionBlockDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FT1A_X24;
            FBDDeviceValidation.Instance.LoadListOfDeviceAddressSuportedForPLC();
        }

        /// <summary>
        /// Shows the circuit diagram (a new one when null) in the FBD editor in place of the
        /// program editor shown before.
        /// </summary>
        private void ShowFbdEditor(ICircuitDiagram circuit)
        {
            fbdEditor?.Close();
            editorWindow?.Close();
            editorWindow = null;
            fbdEditor = new FunctionalBlockDiagram(tagProvider, circuit) { Text = ProjectTitle, MdiParent = this, WindowState = FormWindowState.Maximized };
            fbdEditor.SelectedBlockChanged += (s, e) => ShowFbdPropertySheet();
            fbdEditor.Show();
        }

        /// <summary>
        /// Closes the FBD editor (ending its simulation); the program type and controller go back to the ladder program's.
        /// </summary>
        private void CloseFbdProgram()
        {
            if (fbdEditor == null)
            {
                return;
            }
            if (fbdSimulationManager != null) ToggleFbdSimulation();
            fbdEditor.Close();
            fbdEditor = null;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
        }

        /// <summary>
        /// Shows the selected block of the FBD editor in its property sheet.
        /// </summary>
        private void ShowFbdPropertySheet()
        {
            if (fbdPropertySheetHandler == null)
            {
                fbdPropertySheetHandler = new FBDPropertySheetHandler();
                fbdPropertySheetHandler.GetSymbolReference = (operands, instructionId, dataType) => RefreshFbdEditor();
                fbdPropertySheetHandler.DelUpdateSpecialFunctionBlock = (cursorID, settingTab) => 0;
                fbdPropertySheetHandler.AfterPropertyUpdationCompleted += (s, e) => RefreshFbdEditor();
                fbdPropertySheetHandler.OnDrawingEntityPropartyUpdation += (s, e) =>
                {
                    if (!fbdSheetFilling)
                    {
                        RecordFbdBlockEdit((IFBEntity)s);
                    }
                };
                fbdPropertySheetHandler.DelRefreshPropertySheet = ShowFbdPropertySheet;
            }
            IFunctionBlock block = fbdEditor.ScreenManager.GetSelectedFunctionBlock(-1);
            fbdSheetFilling = true;
            try
            {
                fbdEditor.PropertySheet.SelectedObject = block == null ? null
                    : fbdPropertySheetHandler.GetPropertiesOfSelectedInstruction(block, tagProvider, symbolTable, fbdEditor.ScreenManager.GetMainCircuitDaigram());
            }
            finally
            {
                fbdSheetFilling = false;
            }
        }

        /// <summary>
        /// The diagram drawn anew after an edit in the property sheet; not while the sheet is
        /// filled for a new selection, as making the views anew drops the selection.
        /// </summary>
        private void RefreshFbdEditor()
        {
            if (!fbdSheetFilling)
            {
                fbdEditor.RefreshDiagram();
            }
        }

        /// <summary>
        /// Puts the sheet's edit of the selected block onto the undo stack: the block as it was
        /// (the sheet's copy from before the edit) and as it is now.
        /// </summary>
        private void RecordFbdBlockEdit(IFBEntity before)
        {
            IFBEntity after = fbdEditor.ScreenManager.GetSelectedFunctionBlock(-1).DeepClone();
            fbdEditor.ScreenManager.GetMainCircuitDaigram().AddItemForUndoRedoAction(FBDUndoRedoActionType.FBEntityModified, new ActionData(new List<IFBEntity> { before }, after));
            fbdEditor.RefreshDiagram();
        }

        /// <summary>
        /// Edit > Undo / Redo in the FBD editor; the property sheet follows the selection.
        /// </summary>
        private void UndoRedoFbd(bool undo)
        {
            if (undo)
            {
                fbdEditor.ScreenManager.ExecuteUndo();
            }
            else
            {
                fbdEditor.ScreenManager.ExecuteRedo();
            }
            fbdEditor.RefreshDiagram();
            ShowFbdPropertySheet();
        }

        /// <summary>
        /// Saves the FBD program into the project file: the FBD section is written into the
        /// working folder, then the project (header, function area settings, tags) is packed with it.
        /// </summary>
        private void SaveFbdProject()
        {
            ICircuitDiagram circuit = fbdEditor.ScreenManager.GetMainCircuitDaigram();
            string filePath = circuit.FileName;
            if (string.IsNullOrEmpty(filePath))
            {
                using (SaveFileDialog dialog = new SaveFileDialog() { Filter = XMLResourceManager.Default.GetMLString("IDS_PROJECT_FILTER", "Project (*.pjw)|*.pjw") })
                {
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    filePath = dialog.FileName;
                }
            }
            string projectName = Path.GetFileNameWithoutExtension(filePath);
            using (FileStream file = File.Open(GlobalFunctions.ProjectTemporaryFolderPath + projectName + FbdFileExtension, FileMode.Create))
            {
                FBPSerialization.Instance.SaveFunctionBlockDiagram(circuit, file, symbolTable);
            }
            if (new LadderSerialiser().SaveProject(projectName, Path.GetDirectoryName(filePath), GlobalFunctions.ProjectTemporaryFolderPath, symbolTable, null, false, circuit))
            {
                circuit.FileName = filePath;
                fbdEditor.ScreenManager.SetModifiedFlagForAllPrograms(false);
                circuit.GetPlc().GetFunctionAreaSettings().IsModified = false;
                Text = fbdEditor.Text = projectName;
            }
            else
            {
                MessageBox.Show(this, XMLResourceManager.Default.GetMLString("IDS_PROJECT_SAVE_FAILED", "The project could not be saved."));
            }
        }

        /// <summary>
        /// Converts the FBD program into the code file of its controller model and tells the
        /// number of blocks and the program size. A diagram whose blocks do not pass their checks
        /// (unconnected connectors, addresses, parameters) is not converted; the errors are listed.
        /// </summary>
        private void ConvertFbdProgram()
        {
            if (fbdEditor == null)
            {
                return;
            }
            ICircuitDiagram circuit = fbdEditor.ScreenManager.GetMainCircuitDaigram();
            DataBuffer codeFile = ConvertFbdToCode(circuit, false);
            if (codeFile == null)
            {
                return;
            }
            // The Convert windows of earlier conversions list errors this program no longer has.
            foreach (Form window in MdiChildren.Where(f => f.Name == "ConvertResult").ToArray())
            {
                window.Close();
            }
            MessageBox.Show(this, string.Format(XMLResourceManager.Default.GetMLString("IDS_FBD_CONVERTED", "Converted: {0} function blocks, code file of {1} bytes."),
                circuit.FunctionBlockExecutionOrder.Count, codeFile.Size));
        }

        /// <summary>
        /// The circuit's code file; null (the errors listed) when its blocks do not pass their checks
        /// or the code file cannot be written.
        /// </summary>
        private DataBuffer ConvertFbdToCode(ICircuitDiagram circuit, bool convertWithComments)
        {
            // The code file is made first: its blocks are checked against the FBD device ranges.
            FBDCodeFile fbdCodeFile = FBDCodeFile.Create(circuit);
            IMessageList messages = MessageHandler.MessageHandler.GetCurrentMessageList();
            messages.Clear();
            bool valid = true;
            foreach (IFunctionBlock block in circuit.FBPElements.OfType<IFunctionBlock>())
            {
                valid &= FBDCodeFile.ValidateFB(block, circuit);
            }
            if (!valid)
            {
                ShowConvertResult(false, messages);
                return null;
            }
            DataBuffer codeFile = new DataBuffer();
            if (!fbdCodeFile.WriteCircuitDiagramToCodeFile(codeFile, convertWithComments, true))
            {
                ShowConvertResult(false, messages);
                return null;
            }
            return codeFile;
        }

        /// <summary>
        /// Converts the FBD editor's circuit into the code file that the download sends and the
        /// verify compares, in the project's working folder; codeFileName gets its path.
        /// </summary>
        private bool ConvertFbdToCodeFile(ref string codeFileName, bool convertWithComments, bool updateLadderWithCommentSize, bool showError)
        {
            codeFileName = Path.Combine(GlobalFunctions.ProjectTemporaryFolderPath, Constant.tempDownloadedCodeFileName);
            DataBuffer codeFile = ConvertFbdToCode(fbdEditor.ScreenManager.GetMainCircuitDaigram(), convertWithComments);
            if (codeFile != null)
            {
                LadderSerialiser.WriteFile(GlobalFunctions.PLCType, codeFileName, codeFile.GetDataBuffer());
            }
            return codeFile != null;
        }
    }
}
