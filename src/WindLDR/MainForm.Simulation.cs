using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FBCommonInterfaces;
using FBCommonInterfaces.EventClasses;
using FBDCompilationDeCompilation.CodeFile;
using FBDDataClasses;
using FBDScreenManager;
using MonitorSimulationManager.MonitorSimulationManager;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR
{
    /// <summary>
    /// Simulation of the open ladder program in the main window: the program is converted, run by
    /// the simulated controller, and its live values are shown in the ladder editor; a double click
    /// on an instruction turns its device on or off.
    /// </summary>
    public partial class MainForm
    {
        private LADMonitorSimulationManager simulationManager;
        private Timer simulationViewTimer;
        private FBDMonitorSimulationManager fbdSimulationManager;

        /// <summary>
        /// Starts the simulation of the open program, or ends the one running.
        /// </summary>
        private void ToggleSimulation()
        {
            if (simulationManager != null)
            {
                StopSimulation();
                return;
            }
            if (fbdEditor != null)
            {
                ToggleFbdSimulation();
                return;
            }
            // The simulator runs the mnemonics the compiler stores in each rung.
            ILadderCompiler compiler = new LadderCompiler.LadderCompiler();
            IMessageList messages = MessageHandler.MessageHandler.GetCurrentMessageList();
            messages.Clear();
            if (!compiler.ConvertLadderToMnemonics(ladder, symbolTable, true))
            {
                ShowSimulationMessages(XMLResourceManager.Default.GetMLString("IDS_CONVERT_FAILED", "The program could not be converted."), AllMessages(messages));
                return;
            }
            if (convertStatus != null)
            {
                convertStatus.Text = string.Empty;
            }
            selectedCoilType = 0;
            screenManager.SetEditorMode(Constant.MainProgramID, EnumEditorMode.Simulation);
            simulationManager = new LADMonitorSimulationManager(screenManager, EnumEditorMode.Simulation, Constant.MainProgramID, ladder, symbolTable, null, false);
            if (!simulationManager.StartMonitorSimulation())
            {
                simulationManager = null;
                screenManager.SetEditorMode(Constant.MainProgramID, EnumEditorMode.PROG);
                ShowSimulationMessages(XMLResourceManager.Default.GetMLString("IDS_SIM_START_FAILED", "The simulation could not be started."), AllMessages(messages));
                return;
            }
            // The download's warnings (instructions the simulation passes over) are shown once it runs.
            IError[] warnings = AllMessages(messages).Where(m => m.SeverityType == CommonExceptions.Severity.Warning).ToArray();
            if (warnings.Length > 0)
            {
                ShowSimulationMessages(XMLResourceManager.Default.GetMLString("IDS_SIM_MESSAGES", "Simulation:"), warnings);
            }
            ladderEditor.MouseDoubleClick += ToggleSimulatedDevice;
            // The operands read are those of the rungs in view: scrolling or resizing the editor
            // has them listed again.
            ladderEditor.Scroll += MarkSimulatedViewChanged;
            ladderEditor.Resize += MarkSimulatedViewChanged;
            simulationManager.ScreenRectangleChanged = true;
            // The simulator marks the instructions whose values changed; the editor redraws them.
            simulationViewTimer = new Timer() { Interval = 100 };
            simulationViewTimer.Tick += (s, e) => ladderEditor.RefreshDiagram();
            simulationViewTimer.Start();
            ladderEditor.RefreshDiagram();
        }

        private static IEnumerable<IError> AllMessages(IMessageList messages)
        {
            return Enumerable.Range(0, messages.Count()).Select(messages.GetMessage);
        }

        /// <summary>
        /// Shows the heading and each message in a message box.
        /// </summary>
        private void ShowSimulationMessages(string text, IEnumerable<IError> messages)
        {
            foreach (IError message in messages)
            {
                text += System.Environment.NewLine + message.ErrorMessage;
            }
            MessageBox.Show(this, text);
        }

        /// <summary>
        /// Ends the simulation and returns the editor to programming.
        /// </summary>
        private void StopSimulation()
        {
            simulationViewTimer.Stop();
            simulationViewTimer.Dispose();
            ladderEditor.MouseDoubleClick -= ToggleSimulatedDevice;
            ladderEditor.Scroll -= MarkSimulatedViewChanged;
            ladderEditor.Resize -= MarkSimulatedViewChanged;
            simulationManager.StopMonitorSimulation();
            simulationManager = null;
            screenManager.SetEditorMode(Constant.MainProgramID, EnumEditorMode.PROG);
            ladderEditor.RefreshDiagram();
        }

        /// <summary>
        /// Starts the simulation of the open FBD program (its blocks in execution order, as the
        /// conversion orders them), or ends the one running; a click on an input or output block
        /// turns its device on or off.
        /// </summary>
        private void ToggleFbdSimulation()
        {
            ICircuitDiagramView view = fbdEditor.ScreenManager.GetSelectedView(-1);
            if (fbdSimulationManager != null)
            {
                simulationViewTimer.Dispose();
                view.OnFunctionBlockStateChanged -= ToggleSimulatedBlock;
                fbdSimulationManager.StopMonitorSimulation();
                fbdSimulationManager = null;
                FBDGraphicsSettings.Settings.SetEditMode(EnumEditorMode.Edit);
                fbdEditor.RefreshDiagram();
                return;
            }
            CircuitDiagram circuit = (CircuitDiagram)fbdEditor.ScreenManager.GetMainCircuitDaigram();
            circuit.FunctionBlockExecutionOrder = new FBDCompiler(circuit).Compile();
            // The simulated controller's ports, as the function area settings dialogs set them.
            circuit.GetPlc().GetFunctionAreaSettings().InitializeCOMSettingsForSimulator();
            FBDGraphicsSettings.Settings.SetEditMode(EnumEditorMode.Simulation);
            fbdSimulationManager = new FBDMonitorSimulationManager(fbdEditor.ScreenManager, EnumEditorMode.Simulation, -1, circuit, symbolTable, null, false, fbdEditor);
            if (!fbdSimulationManager.StartMonitorSimulation())
            {
                fbdSimulationManager = null;
                FBDGraphicsSettings.Settings.SetEditMode(EnumEditorMode.Edit);
                return;
            }
            view.CanFBStateChanged = true;
            view.OnFunctionBlockStateChanged += ToggleSimulatedBlock;
            fbdSimulationManager.ScreenRectangleChanged = true;
            simulationViewTimer = new Timer() { Interval = 100 };
            simulationViewTimer.Tick += (s, e) => fbdEditor.RefreshDiagram();
            simulationViewTimer.Start();
        }

        /// <summary>
        /// During simulation Online > Start / Stop run or stop the simulated controller: the
        /// simulation's thread carries the request out. False when no simulation runs.
        /// </summary>
        private bool StartStopSimulation(bool start)
        {
            WindLDR.MonitorSimulationManager.MonitorSimulationMgr simulation = (WindLDR.MonitorSimulationManager.MonitorSimulationMgr)simulationManager ?? fbdSimulationManager;
            simulation?.RegisterItemsToWrite.Push(new WindLDR.MonitorSimulationManager.PLCDataToWrite(start ? EnumPLCData.PLC_RUN : EnumPLCData.PLC_STOP, null));
            return simulation != null;
        }

        private void ToggleSimulatedBlock(object sender, FunctionBlockStateEventArg e)
        {
            fbdSimulationManager.WriteOperandNewValue(e.Block.OperandStructure.AllocationNumber, MonitorTypes.Bit, e.StateChanged ? "1" : "0", true);
        }

        private void MarkSimulatedViewChanged(object sender, System.EventArgs e)
        {
            simulationManager.ScreenRectangleChanged = true;
        }

        /// <summary>
        /// Turns the device of the instruction double clicked on or off in the simulated controller.
        /// </summary>
        private void ToggleSimulatedDevice(object sender, MouseEventArgs e)
        {
            simulationManager.HandleDoublClickEvent();
        }
    }
}
