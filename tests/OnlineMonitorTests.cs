using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MonitorSimulationManager.MonitorSimulationManager;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.DialogManager;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using WindLDR.Globals.Structures;
using WindLDR.MonitorSimulationManager;
using WindLDR.PLCCommunication;
using WindLDR.ScreenEntityManager.InstructionsView.AdvancedInstructionsView;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Online work: timer and counter presets on the controller, the Batch Monitor's
    /// 32-bit grids, Cancel Test Program with nothing to send.
    /// </summary>
    public class OnlineMonitorTests
    {
        /// <summary>
        /// Online > Point Write on the controller stand-in: TP0 written 60 and CP0 written 7 are
        /// shown 60 and 7, the presets read back (they were taken as the timer's and counter's bits).
        /// </summary>
        [Fact]
        public void PointWriteOfPresetsOnTheControllerShowsThem()
        {
            string timer = null, counter = null;
            GlobalObjects.CommSettings = new CommunicationSettings();
            OnlineTests.WithController(protocol =>
            {
                Ladder ladder = new Ladder();
                ladder.SetPlc(EnumPLCTypes.FC6A_C24XXXE);
                MonitorSimulationMgr monitor = new MonitorSimulationMgr(EnumEditorMode.Monitor, Constant.MainProgramID, ladder, new SymbolTable(-1), protocol, GlobalFunctions.IsSupportForceFunction(GlobalFunctions.PLCType));
                monitor.StartMonitorSimulation();
                try
                {
                    DialogsTests.OnWindowThread(() => new DirectMonitorDialog(monitor, EnumMonitorDialogType.PointWrite).Show(),
                        dialog => { DialogsTests.Find(dialog, "operand").Text = "TP0"; DialogsTests.Find(dialog, "newValue").Text = "60"; DialogsTests.Click(dialog, "btnWrite"); },
                        dialog => { },
                        dialog => { },
                        dialog => timer = DialogsTests.Find(dialog, "value").Text,
                        dialog => { DialogsTests.Find(dialog, "operand").Text = "CP0"; DialogsTests.Find(dialog, "newValue").Text = "7"; DialogsTests.Click(dialog, "btnWrite"); },
                        dialog => { },
                        dialog => { },
                        dialog => counter = DialogsTests.Find(dialog, "value").Text);
                }
                finally
                {
                    monitor.StopMonitorSimulation();
                }
            });

            Assert.Equal("60", timer);
            Assert.Equal("7", counter);
        }

        /// <summary>
        /// Online > Batch Monitor during simulation, its D grid in DEC(D) and in DEC(L): D0 holding
        /// 100000 shows 100000 (every cell of a 32-bit grid stayed blank).
        /// </summary>
        [Fact]
        public void BatchMonitorShowsADoubleWordInDecimal()
        {
            string[] cells = new string[2];
            SimulationMonitorTests.Simulate(simulation =>
            {
                Thread.Sleep(500);
                simulation.WriteOperandNewValue("D0000", MonitorTypes.USDec4Byte, "100000", true);
                cells[0] = SimulationMonitorTests.BatchMonitorCell(simulation, "D", "100000", "DEC(D)");
                cells[1] = SimulationMonitorTests.BatchMonitorCell(simulation, "D", "100000", "DEC(L)");
            }, "LOD I0000", "OUT Q0000");

            Assert.Equal(new[] { "100000", "100000" }, cells);
        }

        /// <summary>
        /// Online > Cancel Test Program over Ethernet in a project with no code file downloaded: the
        /// windows close by themselves and the command is told the request was not carried out
        /// (the caution box and the progress window stayed open).
        /// </summary>
        [Fact]
        public void CancelTestProgramWithNothingToSendEndsByItself()
        {
            string saved = GlobalFunctions.ProjectTemporaryFolderPath;
            string folder = Path.Combine(Path.GetTempPath(), "OnlineMonitorTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            bool? cancelled = null;
            bool leftOpen = false;
            try
            {
                GlobalFunctions.ProjectTemporaryFolderPath = folder;
                GlobalObjects.CommSettings = new CommunicationSettings() { SelectedConnectionType = CommunicationSettings.ConnectionType.Ethernet, EthernetComm = new CommunicationSettings.Ethernet(GlobalFunctions.PLCType) { AlwaysUseSelectedIP = true } };
                Thread thread = new Thread(() =>
                {
                    // Windows still open after 10 s are closed.
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 10000 };
                    timer.Tick += (s, e) => { timer.Stop(); leftOpen = true; Application.OpenForms.Cast<Form>().ToList().ForEach(form => form.Close()); };
                    timer.Start();
                    cancelled = new dialogManager().ShowCancelTestDialog(null, new ConnectionManager().GetProtocol(GlobalFunctions.PLCType));
                    timer.Stop();
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                thread.Join();
            }
            finally
            {
                GlobalFunctions.ProjectTemporaryFolderPath = saved;
                GlobalObjects.CommSettings = new CommunicationSettings();
                Directory.Delete(folder, true);
            }

            Assert.False(leftOpen);
            Assert.Equal(false, cancelled);
        }

        /// <summary>
        /// The simulated value of XCHG(L) in decimal: -1 in the counter operand C0 is drawn as -1
        /// in the data register operand D0 is (it was drawn 4294967295).
        /// </summary>
        [Fact]
        public void ANegativeLongCounterValueOfAnExchangeIsShownSigned()
        {
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            GlobalObjects.IsOperandValuesInDec = true;
            int[] Drawn(string operand)
            {
                Exchange exchange = new Exchange(Point.Empty);
                exchange.SetDataType(EnumDataTypes.Long);
                exchange.SetOperand(1, new OperandStruct(EnumOperandFieldType.RealNumber, false, operand));
                exchange.SetCurrentValue(1, 0xFFFFFFFF);
                AdvancedInstructionsView view = new AdvancedInstructionsView { RungElement = exchange, EditorMode = EnumEditorMode.Simulation };
                using (Bitmap bitmap = new Bitmap(400, 200))
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    view.MonitorSimulateCoil(exchange, graphics, Point.Empty, true);
                    return Enumerable.Range(0, 400 * 200).Select(p => bitmap.GetPixel(p % 400, p / 400).ToArgb()).ToArray();
                }
            }

            Assert.Equal(Drawn("D0000"), Drawn("C0000"));
        }
    }
}
