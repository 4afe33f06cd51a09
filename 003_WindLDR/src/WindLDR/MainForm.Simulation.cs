using System.Windows.Forms;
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
            // The simulator runs the mnemonics the compiler stores in each rung.
            ILadderCompiler compiler = new LadderCompiler.LadderCompiler();
            IMessageList messages = MessageHandler.MessageHandler.GetCurrentMessageList();
            messages.Clear();
            if (!compiler.ConvertLadderToMnemonics(ladder, symbolTable, true))
            {
                string text = XMLResourceManager.Default.GetMLString("IDS_CONVERT_FAILED", "The program could not be converted.");
                for (int i = 0; i < messages.Count(); i++)
                {
                    text += System.Environment.NewLine + messages.GetMessage(i).ErrorMessage;
                }
                MessageBox.Show(this, text);
                return;
            }
            selectedCoilType = 0;
            screenManager.SetEditorMode(Constant.MainProgramID, EnumEditorMode.Simulation);
            simulationManager = new LADMonitorSimulationManager(screenManager, EnumEditorMode.Simulation, Constant.MainProgramID, ladder, symbolTable, null, false);
            if (!simulationManager.StartMonitorSimulation())
            {
                simulationManager = null;
                screenManager.SetEditorMode(Constant.MainProgramID, EnumEditorMode.PROG);
                return;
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
