/*
 * Drives the main window through its own commands on a new FBD program: blocks are placed and
 * wired through the editor's screen manager, then the project is saved and reopened, simulated or
 * converted, and the results are checked on the circuit, its function area settings or the form's
 * MDI children. The constructor sets static GlobalFunctions values for an FT1A FBD program before
 * the MainForm is built, and Dispose sets them back to a ladder program on an FC6A. The editor
 * field is read by reflection from the form and is read again after a project is opened, because
 * Circuit and Place both go through it.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using FBCommonInterfaces;
using FBD.CommonEnumerations;
using FBDCompilationDeCompilation.CodeFile;
using FBDConfigurationManagement;
using FBDDataClasses.Timers.DelayTimers;
using FBDScreenManager;
using WindLDR;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Tests
{
    /// <summary>
    /// FBD programs of the main window: their settings in the project file, their simulation and
    /// their conversion.
    /// </summary>
    public class FbdProjectTests : IDisposable
    {
        private readonly MainForm form;
        /// <summary>
        /// Not readonly: it is reassigned after a project is opened, so later calls reach the
        /// editor the form then holds.
        /// </summary>
        private FunctionalBlockDiagram editor;

        public FbdProjectTests()
        {
            // These statics are shared by every test in the process; they are set ahead of the
            // MainForm so they are in place when the form and its new FBD program are built.
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.FunctionBlockDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FT1A_X24;
            // Reset for each test, since an earlier test in the same process may have left these
            // flags set.
            GlobalFunctions.IsMessageBoxWindowOpen = false;
            GlobalFunctions.HasSimulationBeenRunForFirstTime = false;
            form = new MainForm();
            // A new FBD program gives each test a fresh main circuit to place blocks on.
            form.ExecuteCommand(MenuButtonOptions.FileNewFBDProgram);
            editor = Editor();
        }

        public void Dispose()
        {
            form.Dispose();
            // Puts the static program and PLC types back so this class's FT1A FBD settings do not
            // carry into later tests.
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
        }

        private FunctionalBlockDiagram Editor()
        {
            // fbdEditor is a private field of MainForm; GetField returns null if no such field
            // exists, and GetValue on that null then throws.
            return (FunctionalBlockDiagram)typeof(MainForm).GetField("fbdEditor", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private ICircuitDiagram Circuit
        {
            // Asked of the current editor on each access, so it follows any reassignment of
            // editor.
            get { return editor.ScreenManager.GetMainCircuitDaigram(); }
        }

        /// <summary>
        /// Places a block of the toolbox at the point; it comes with the next free address.
        /// </summary>
        private IFunctionBlock Place(FBType type, int x, int y)
        {
            // The same -1 argument goes to AddDrawEntity and GetSelectedFunctionBlock, and the
            // block returned is the one selected after the add.
            editor.ScreenManager.AddDrawEntity(-1, FBConfigurationDataHandler.Instance.GetInstructionInfo(type), new Point(x, y));
            return editor.ScreenManager.GetSelectedFunctionBlock(-1);
        }

        /// <summary>
        /// Drags a wire from the source connector onto the destination connector, hovered when the
        /// diagram is drawn with the cursor on it, as the editor's canvas does.
        /// </summary>
        private bool Wire(IFBConnector source, IFBConnector destination)
        {
            // The destination is found by hover: the cursor is put at the centre of its rectangle,
            // e.g. a rectangle at (340, 60) sized 10 x 8 gives the point (345, 64) by integer
            // halves.
            Rectangle target = destination.ConnectorRectangle;
            ICircuitDiagramView view = editor.ScreenManager.GetSelectedView(-1);
            // The bitmap is only a surface to draw on; 800 x 600 covers the places the tests use,
            // up to x 350 and y 200.
            using (Bitmap canvas = new Bitmap(800, 600))
            using (Graphics graphics = Graphics.FromImage(canvas))
            {
                // The graphics settings are pointed at this bitmap's Graphics before Draw uses
                // them.
                FBDGraphicsSettings.Settings.SetGraphics(editor, graphics);
                view.Draw(new Rectangle(0, 0, 800, 600), new Point(target.X + target.Width / 2, target.Y + target.Height / 2));
            }
            // Must follow the draw above, which leaves the destination hovered; the bool tells
            // whether a wire was made.
            return view.CreateConnectionBetweenBlocks(source);
        }

        /// <summary>
        /// Input at y wired through the block to an output: the block.
        /// </summary>
        private IFunctionBlock InputThroughBlockToOutput(FBType type, int y, out IFunctionBlock output)
        {
            // Columns at x 50, 200 and 350 keep the three blocks apart on one row; y picks the row
            // so two chains do not overlap.
            IFunctionBlock input = Place(FBType.INPUT, 50, y);
            IFunctionBlock block = Place(type, 200, y);
            output = Place(FBType.OUTPUT, 350, y);
            // Each wire is asserted, so a refused connection stops the test here rather than at a
            // later check.
            Assert.True(Wire(input.OutputConnectors[0], block.InputConnectors[0]));
            Assert.True(Wire(block.OutputConnectors[0], output.InputConnectors[0]));
            return block;
        }

        [Fact]
        public void AnFbdProjectSavedWithStopInputFilterAndATimuOf100msX8OpensWithThem()
        {
            // The TIMU block is cast to FBDelayTimers to reach its time unit and preset.
            FBDelayTimers timer = (FBDelayTimers)InputThroughBlockToOutput(FBType.TIMU, 50, out _);
            timer.TimeUnit = (int)TimeUnitEnum._100ms;
            // Operand 0 takes the preset, 8 units of 100 ms; the inverted output adds a third
            // timer property to check after reopening.
            timer.SetOperandStructValue(0, "8");
            timer.OutputConnectors[0].IsInverted = true;
            FAS_FT1A fas = (FAS_FT1A)Circuit.GetPlc().GetFunctionAreaSettings();
            // Edited in place on the object the circuit's PLC returns.
            fas.StopInput = 5;
            fas.InputFilters[2] = 7;
            // As the settings dialog's OK does.
            fas.DataMembersToFAS();
            // A random name in the temp folder, with the dot of GetRandomFileName removed, so
            // repeated or parallel runs never share a file.
            string path = Path.Combine(Path.GetTempPath(), "fbdr3" + Path.GetRandomFileName().Replace(".", string.Empty) + ".pjw");
            // FileSave is given the path through the circuit's FileName; File.Exists then checks
            // that the file was written there.
            Circuit.FileName = path;
            form.ExecuteCommand(MenuButtonOptions.FileSave);
            Assert.True(File.Exists(path));

            // A new program first, so the values checked below can only come from the saved file.
            form.ExecuteCommand(MenuButtonOptions.FileNewFBDProgram);
            // OpenProjectFile is private and called by reflection; Invoke returns its bool result
            // boxed.
            Assert.True((bool)typeof(MainForm).GetMethod("OpenProjectFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { path }));
            File.Delete(path);
            // The opened project may sit in a different editor object, so the field is read again
            // before Circuit is used.
            editor = Editor();

            fas = (FAS_FT1A)Circuit.GetPlc().GetFunctionAreaSettings();
            Assert.Equal(5, fas.StopInput);
            Assert.Equal(7, fas.InputFilters[2]);
            // Single also fails if anything other than one delay timer came back.
            timer = Circuit.FBPElements.OfType<FBDelayTimers>().Single();
            Assert.Equal((int)TimeUnitEnum._100ms, timer.TimeUnit);
            Assert.Equal("8", timer.GetOperandStruct(0).AllocationNumber);
            Assert.True(timer.OutputConnectors[0].IsInverted);
        }

        /// <summary>
        /// Online > Simulation of I0 -> NOT -> Q0 and I1 -> TIMU (100 ms x 2) -> Q1, as the editor
        /// shows it: the NOT's output is on while I0 is off; TIMU's output is on once I1 has been on
        /// for its preset and stays on.
        /// </summary>
        [Fact]
        public void InSimulationTheNotInvertsAndTheTimusOutputIsOnAfterItsPreset()
        {
            // Two chains, I0 -> NOT -> Q0 on row 50 and I1 -> TIMU -> Q1 on row 200; each input
            // gets the next free address.
            IFunctionBlock not = InputThroughBlockToOutput(FBType.NOT, 50, out IFunctionBlock q0);
            FBDelayTimers timer = (FBDelayTimers)InputThroughBlockToOutput(FBType.TIMU, 200, out IFunctionBlock q1);
            timer.TimeUnit = (int)TimeUnitEnum._100ms;
            // Preset 2 at 100 ms, so the output should come on about 200 ms after I1 turns on.
            timer.SetOperandStructValue(0, "2");
            form.Size = editor.Size = new Size(1000, 700);
            // OnlineSimulation toggles: this call starts simulation and the one in finally stops
            // it, even when an assertion fails.
            form.ExecuteCommand(MenuButtonOptions.OnlineSimulation);
            try
            {
                // The simulation manager is private to MainForm; null would mean the command
                // started no simulation.
                WindLDR.MonitorSimulationManager.MonitorSimulationMgr simulation = (WindLDR.MonitorSimulationManager.MonitorSimulationMgr)typeof(MainForm)
                    .GetField("fbdSimulationManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Assert.NotNull(simulation);
                // With every input off, the NOT's output and Q0 should already be on; up to 3 s is
                // allowed.
                Assert.True(WaitFor(() => not.IsFunctionBlockBitOn && q0.IsFunctionBlockBitOn, 3000));

                // Writes 1 to I0001, the address the second input took, turning the TIMU's input
                // on.
                simulation.WriteOperandNewValue("I0001", MonitorTypes.Bit, "1", true);
                Assert.True(WaitFor(() => timer.IsFunctionBlockBitOn && q1.IsFunctionBlockBitOn, 3000));
                // Past the preset the current value is 2; the output stays on.
                Thread.Sleep(600);
                // Checked again after 600 ms, three times the 200 ms preset.
                Assert.True(timer.IsFunctionBlockBitOn);
            }
            finally
            {
                // Stops the simulation started above.
                form.ExecuteCommand(MenuButtonOptions.OnlineSimulation);
            }
        }

        /// <summary>
        /// Polls every 20 ms and pumps the message queue with DoEvents, so WinForms timers and
        /// updates run on this test thread; with 3000 that is at most about 150 polls, and the
        /// condition is tested once more at the end so a state reached just at the timeout still
        /// passes.
        /// </summary>
        private static bool WaitFor(Func<bool> condition, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        [Fact]
        public void AWireIsDrawnAfterTheSimulationIsStopped()
        {
            // Placed but not wired, so any wire afterwards is the one made after simulation.
            IFunctionBlock input = Place(FBType.INPUT, 50, 50);
            IFunctionBlock output = Place(FBType.OUTPUT, 350, 50);
            // Simulation is started and stopped at once before the wire is drawn.
            form.ExecuteCommand(MenuButtonOptions.OnlineSimulation);
            form.ExecuteCommand(MenuButtonOptions.OnlineSimulation);

            Assert.True(Wire(input.OutputConnectors[0], output.InputConnectors[0]));
            // Exactly one IWire must be in the circuit's elements.
            Assert.Single(Circuit.FBPElements.OfType<IWire>());
        }

        [Fact]
        public void AGoodConvertLeavesNoWindowListingTheErrorsOfTheConvertBefore()
        {
            // A chain I0 -> AND -> Q0 and a lone AND whose output has no wire, so the first
            // convert reports an error.
            InputThroughBlockToOutput(FBType.AND, 50, out _);
            Place(FBType.AND, 200, 200);
            form.ExecuteCommand(MenuButtonOptions.ConvertProgram);
            // The errors are listed in an MDI child named ConvertResult, in its control named
            // Mnemonics.
            Assert.Contains("The output is not connected.", form.MdiChildren.Single(f => f.Name == "ConvertResult").Controls["Mnemonics"].Text);

            // Undo takes back the lone AND, the last thing placed, so the next convert finds no
            // errors.
            form.ExecuteCommand(MenuButtonOptions.EditUndo);
            // The message of the good conversion waits for OK; this presses it.
            using (Timer okTimer = new Timer() { Interval = 500 })
            {
                // Each tick closes every modal form then open, which lets ExecuteCommand return;
                // the WinForms timer can tick meanwhile because a modal form runs its own message
                // loop.
                okTimer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
                okTimer.Start();
                form.ExecuteCommand(MenuButtonOptions.ConvertProgram);
            }

            // The result window of the failed convert must be gone or disposed after the good one.
            Assert.DoesNotContain(form.MdiChildren, f => f.Name == "ConvertResult" && !f.IsDisposed);
        }

        /// <summary>
        /// A modbus table whose entry count is zero, then a block's type byte: reading passes over
        /// the table's 4-byte header and stops at the block.
        /// </summary>
        [Fact]
        public void AModbusTableWithNoEntriesInACodeFileIsPassedOver()
        {
            // Ten bytes go in and six must remain after the read, so exactly the four header bytes
            // are consumed and the block's bytes are left.
            WindLDR.Globals.DataBuffer code = new WindLDR.Globals.DataBuffer();
            code.Add(new byte[] { 0x75, 0x00, 0x00, 0x00, 0x01, 0x00, 0x00, 0x00, 0x00, 0x00 });
            FBDCodeFile codeFile = FBDCodeFile.Create(Circuit);
            // ReadInternalAutoGeneratedInstructions is private and reached by reflection.
            MethodInfo read = typeof(FBDCodeFile).GetMethod("ReadInternalAutoGeneratedInstructions", BindingFlags.NonPublic | BindingFlags.Instance);

            // Run off the test thread with a 5 s limit, so a read that never returns fails the
            // assertion instead of hanging the run.
            Assert.True(Task.Run(() => read.Invoke(codeFile, new object[] { code })).Wait(5000));
            Assert.Equal(6, code.Size);
        }
    }
}
