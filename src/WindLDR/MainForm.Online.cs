using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Online;
using WindLDR.DialogManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.ResourceManagement;
using WindLDR.MonitorSimulationManager;
using WindLDR.PLCCommunication;
using WindLDR.Serialization;
using WindLDR.TagManager;

namespace WindLDR
{
    /// <summary>
    /// The Online commands of the main window: communication settings, download of the project's
    /// program to the controller, upload of the controller's program as the open project, and
    /// monitoring of the program's bit devices on the controller.
    /// </summary>
    public partial class MainForm
    {
        /// <summary>
        /// Device letters of the contacts and coils whose state the monitor reads as one bit.
        /// </summary>
        private const string MonitoredBitDevices = "XYIQMRTC";

        private Timer monitorTimer;
        private MonitorManager monitorManager;
        private IConnection monitorConnection;

        private void ShowCommunicationSettings()
        {
            new dialogManager().ShowCommunicationSettingsDialog();
        }

        /// <summary>
        /// Converts the project's program into its code file and downloads it to the controller
        /// through the download dialog; a new project is saved first. Returns whether it was downloaded.
        /// </summary>
        private bool DownloadProgram()
        {
            StopMonitor();
            // A new project is saved first (an FBD program is converted from the editor's circuit).
            if (fbdEditor == null && !SaveNewProject())
            {
                return false;
            }
            string codeFile = Path.Combine(GlobalFunctions.ProjectTemporaryFolderPath, Constant.tempDownloadedCodeFileName);
            return CreateOnlineDialogManager().ShowFormDownLoadProgram(null, null, refresh => { }, this, codeFile, UserProgram, symbolTable, DownloadDialogType.StandardDownload, false);
        }

        /// <summary>
        /// Uploads the controller's program through the upload dialog and opens it as the project:
        /// its code file is read back into mnemonics and rungs (in the FBD editor: blocks and wires).
        /// </summary>
        private void UploadProgram()
        {
            StopMonitor();
            if (!SaveModifiedProject())
            {
                return;
            }
            using (UploadDialog dialog = new UploadDialog())
            {
                if (!dialog.ShowUploadDialog())
                {
                    return;
                }
                Ladder uploaded = (Ladder)dialog.UploadedLadder;
                SymbolTable table = (SymbolTable)dialog.UploadedCircuit?.SymbolTable ?? new SymbolTable(-1);
                if (!new LadderSerialiser().ReadCodeFile(dialog.UploadedCodeFileName, table, 0, (global::CommonInterfaces.IProgramEditor)uploaded ?? dialog.UploadedCircuit, true, false))
                {
                    MessageBox.Show(this, XMLResourceManager.Default.GetMLString("IDS_UPLOAD_READ_FAILED", "The uploaded program could not be read."));
                    return;
                }
                if (uploaded == null)
                {
                    // An FBD program: its blocks, wires and settings open in the FBD editor as a new project.
                    dialog.UploadedCircuit.FileName = null;
                    StartProject(new Ladder(), table);
                    ShowFbdEditor(dialog.UploadedCircuit);
                    return;
                }
                new LadderCompiler.LadderCompiler().ConvertMnemonicToLadder(uploaded, table);
                uploaded.FileName = null;
                // Its first rung is the current one, as in a new or opened program.
                uploaded.SetCurrentRung(0);
                string uploadedWebPages = Path.Combine(Path.GetDirectoryName(dialog.UploadedCodeFileName), "CustomHTML");
                StartProject(uploaded, table);
                // The web pages uploaded beside the code file become the project's.
                if (Directory.Exists(uploadedWebPages))
                {
                    Directory.Move(uploadedWebPages, GlobalFunctions.CustomHTMLRootFolderPath);
                }
                ShowLadderEditor();
            }
        }

        /// <summary>
        /// Starts monitoring (the contacts and coils show their devices' states on the controller,
        /// read every half second) or stops it when it runs.
        /// </summary>
        private void ToggleMonitor()
        {
            if (monitorTimer != null)
            {
                StopMonitor();
                return;
            }
            IConnectionManager connectionManager = new ConnectionManager();
            monitorConnection = connectionManager.GetConnection(GlobalObjects.CommSettings.SelectedConnectionType);
            IProtocol protocol = connectionManager.GetProtocol(GlobalFunctions.PLCType);
            if (!protocol.MakeConnectionWithPLC(false, true))
            {
                return;
            }
            monitorManager = new MonitorManager(protocol);
            GlobalFunctions.EditorMode = EnumEditorMode.Monitor;
            screenManager.SetEditorMode(Constant.MainProgramID, EnumEditorMode.Monitor);
            monitorTimer = new Timer() { Interval = 500 };
            monitorTimer.Tick += (s, e) => ReadMonitorValues();
            monitorTimer.Start();
            ReadMonitorValues();
        }

        private void StopMonitor()
        {
            if (monitorTimer == null)
            {
                return;
            }
            monitorTimer.Dispose();
            monitorTimer = null;
            monitorManager = null;
            monitorConnection.Close();
            GlobalFunctions.EditorMode = EnumEditorMode.Edit;
            screenManager.SetEditorMode(Constant.MainProgramID, EnumEditorMode.Edit);
            ladderEditor.RefreshDiagram();
        }

        /// <summary>
        /// Reads the state of each contact's and coil's bit device (and each timer's and counter's
        /// current value) from the controller into the instruction and redraws the editor; a failed
        /// read stops the monitor.
        /// </summary>
        private void ReadMonitorValues()
        {
            foreach (IRung rung in ladder.AllRungs)
            {
                foreach (IRungElement element in rung.RungElementList)
                {
                    // A contact or coil has one operand; a timer's or counter's box has its device and preset.
                    if (element.GetNoOfOperands() != 1 && !element.IsTimerEquivalent())
                    {
                        continue;
                    }
                    string address = element.GetOperand(0).AllocationNumber;
                    if (string.IsNullOrEmpty(address) || MonitoredBitDevices.IndexOf(address[0]) < 0)
                    {
                        continue;
                    }
                    bool state = false;
                    bool read;
                    List<uint> values = null;
                    if ("TC".IndexOf(address[0]) >= 0)
                    {
                        // A timer's or counter's output comes with its values, in bit 0 of its status word.
                        values = monitorManager.ReadTimerCounterValues(new MonitorOperand(address), 1);
                        read = values != null;
                        state = read && (values[2] & 0x0001) != 0;
                    }
                    else
                    {
                        read = monitorManager.ReadOneBitOperand(new MonitorOperand(address), ref state);
                    }
                    if (!read)
                    {
                        StopMonitor();
                        return;
                    }
                    if (values != null && element.GetNoOfOperands() != 1)
                    {
                        // The box shows the current value (the first of the values read) and its output.
                        element.SetCurrentValue(0, values[0]);
                        element.SetCurrentValue(1, state ? 1u : 0u);
                        continue;
                    }
                    element.SetCurrentValue(0, state ? 1u : 0u);
                }
            }
            ladderEditor.RefreshDiagram();
        }
    }
}
